/*
 * Updates a component and records the change. Input checks run first, then a consumed component is
 * refused. The method then builds JSON text from any changed fields plus the current serial,
 * location, user and test result. Finally it saves the component list and logs that JSON.
 */
using FensaTix.Utility;
using FensaTix.IxviTo;
using FensaTix.Repository;
using Itenso.TimePeriod;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using LoggingManagers.Helper;

namespace FensaTix.DomainObject.Component
{
	public partial class Component
	{
			public void Update()
			{
				ValidateSerial();
				ValidateBatch();
				ValidateWarehouse();
				ValidateOdooUserId();
				ValidateClientMachineTimeZone();

				// A consumed component is rejected with ConsumedComponentException before any JSON
				// is built or anything is saved.
				if (CheckIfConsumed())
					throw new ConsumedComponentException();

				string updateJson = "";

				// Each compared fragment is added only when it is non-empty. A comma follows it
				// because more fields always come after.
				var comparedComponentJObjectString = GetComparedComponentJObjectString();
				if (comparedComponentJObjectString.IsNotNullOrEmpty())
					updateJson = updateJson + comparedComponentJObjectString + ",";

				var comparedBatchIdJObjectString = GetComparedBatchIdJObjectString();
				if (comparedBatchIdJObjectString.IsNotNullOrEmpty())
					updateJson = updateJson + comparedBatchIdJObjectString + ",";

				updateJson = updateJson + "\"ComponentSerial\" : \"" + Serial + "\",";
				updateJson = updateJson + "\"Location\" : \"" + Warehouse.ToString() + "\",";
				updateJson = updateJson + "\"UpdatedBy\" : \"" + OdooUserId.ToString() + "\",";
				updateJson = updateJson + "\"Grade\" : \"" + TestResult.Grade + "\",";
				// A null category id is written as "0". Every value, numbers included, is written
				// in quotes.
				updateJson = updateJson + "\"ComponentMainFaultyCategoryId\" : \"" + (TestResult.ComponentMainFaultyCategoryId ?? 0) + "\",";
				updateJson = updateJson + "\"ComponentSubFaultyCategoryId\" : \"" + (TestResult.ComponentSubFaultyCategoryId ?? 0) + "\",";
				// Tag carries no trailing comma, so wrapping the text in braces yields a single
				// object.
				updateJson = updateJson + "\"Tag\" : \"" + TestResult.Tag + "\"";

				var newComponentJsonString = "{" + updateJson + "}";

				// SaveComponentList runs before LogAction, which receives the assembled JSON under
				// the UpdateComponent action.
				SaveComponentList();
				LogAction(newComponentJsonString, LoggingManagers.Helper.Action.UpdateComponent);
			}
	}
}
