-- The two Cube cubes that CubeUtility's callers in 003 read, as tables of the analytics database (Config.json's
-- DorisClient entry), with only the columns the code reads: ProductionUser.GetDeviceList reads
-- device_production_list_view, Device.GetHealthCheckList (source 2) device_health_check_log. No context creates
-- them; test.sh applies this file to the `doris` database (each table only when it is missing).
CREATE TABLE IF NOT EXISTS device_production_list_view (
  CompanySerial VARCHAR(64) NOT NULL,
  ProductVariant VARCHAR(128),
  ManufacturingOrder VARCHAR(64),
  UserId BIGINT,
  UpdatedDateTime DATETIME(3) NOT NULL,
  ProductionStage BIGINT
);

CREATE TABLE IF NOT EXISTS device_health_check_log (
  Serial VARCHAR(64) NOT NULL,
  HealthCheckType VARCHAR(64),
  HealthCheckInfo TEXT,
  UploadedLocalDateTime DATETIME(3),
  UploadedUTCDateTime DATETIME(3) NOT NULL,
  `Time` DATETIME(3) NOT NULL
);
