namespace LoggingManagers.Helper
{
    /// <summary>
    /// What an activity log entry records. The numbers are stored, so they never change.
    /// </summary>
    public enum Action
    {
        AntennaTest = 1,
        AssemblyTest = 2,
        BBTest = 3,
        BabyTest = 4,
        CalibrationTest = 5,
        CameraFlexTest = 6,
        ComponentFlashing = 7,
        Component_SaveTestResult = 8,
        ConnectionTest = 9,
        CpuModuleTest = 10,
        DepthMapTest = 11,
        DisplayFlexTest = 12,
        FFCFactoryReset = 13,
        FFCFirmwareupdate = 14,
        FinalQC = 15,
        GradeSpliting = 16,
        Grading = 17,
        IdTest = 18,
        LanTest = 19,
        LightModuleTest = 20,
        ModuleConfigUpdate = 21,
        NewCalibration = 22,
        NewDepthMap = 23,
        NewResult = 24,
        OpticalReviewTest = 25,
        PowerModuleTest = 26,
        ProductionStageStockIn = 27,
        QualityControl = 28,
        RemarkPageForRepairAGrade = 29,
        RemarkPageForReturnAGrade = 30,
        RemoveFromDeviceFailedComponent = 31,
        RepairRemark = 32,
        ReturnRemark = 33,
        SaveConsume = 34,
        SimModuleTest = 35,
        StagingTest = 36,
        StockIn = 37,
        StockInComponentSuccess = 38,
        SubmitComponentOutboundInformation = 39,
        TeraSenseTest = 40,
        UpdateComponent = 41,
        UpdatePassField = 42,
        UpdateTime = 43,
        WifiModuleTest = 44,
        WifiSsidCheck = 45
    }
}
