/*
 * Refurbishes a component by marking it used, not end-of-life and in warehouse 1, validating it,
 * saving it through SaveRefurbishedComponentList and logging a JSON-style payload of its serial,
 * updater, grade, location, fault categories and tag. With no Serial the part is treated as new
 * under NewSerial with grade and tag cleared; otherwise its stored row is loaded by Serial and
 * copied onto this object. Both paths validate before saving and log only after the save returns.
 */
using System;
using FensaTix.Database.CentralServerControl;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using FensaTix.Repository;
using FensaTix.Utility;
using Microsoft.EntityFrameworkCore;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.Json;
using System.Net.Mail;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    {
        // Component Refurbishment module
        public void ComponentRefurbishment()
        {
            // An empty Serial selects the new-part path, which relies on NewSerial being set by
            // the caller.
            if (Serial.IsNullOrEmpty())
            {
                PrevSerial = Serial;
                // Serial holds NewSerial only while ValidateSerial and ValidateOdooUserId run. It
                // is then put back, empty, so the save records no previous serial; the save and
                // the payload both name the part by NewSerial.
                Serial = NewSerial;
                IsUsed = true;
                EndOfLife = false;
                // Grade and Tag are cleared, so the payload carries them as empty strings; the
                // fault category ids keep whatever TestResult already held.
                TestResult.Grade = null;
                TestResult.Tag = null;
                Warehouse = 1;                   
                ValidateSerial();
                ValidateOdooUserId();
                Serial = PrevSerial;

                // Every value, Location included, is written as a quoted string, and values are
                // inserted as they stand.
                string Data = "";
                Data += "\"ComponentSerial\" : \""+NewSerial+"\",";
                Data += "\"UpdatedBy\" : \""+OdooUserId+"\",";
                Data += "\"Grade\" : \""+TestResult.Grade+"\",";
                Data += "\"Location\" : \""+Warehouse+"\",";
                Data += "\"ComponentMainFaultyCategoryId\" : \""+TestResult.ComponentMainFaultyCategoryId+"\"," ?? 0+"\",";
                Data += "\"ComponentSubFaultyCategoryId\" : \""+TestResult.ComponentSubFaultyCategoryId+"\"," ?? 0+"\",";
                Data += "\"Tag\" : \""+TestResult.Tag+"\"" ?? "\"";

                // Wrapping the comma-joined pairs in braces gives an object such as
                // {"ComponentSerial" : "X1", ...}.
                var payload = "{" + Data + "}";
                SaveRefurbishedComponentList();
                LogAction(payload, LoggingManagers.Helper.Action.SubmitComponentOutboundInformation);
            }
            else
            {
                // An unknown serial stops refurbishment with NotFoundException before any field is
                // changed.
                ComponentList tempRow = ComponentListRepository.GetOneBySerial(Serial);
                if (tempRow.IsNullOrEmpty()) throw new NotFoundException(nameof(Component));

                // Value throws if the stored row has no variant id.
                VariantId = tempRow.ComponentVariantId.Value;
                Type = (int)tempRow.ComponentType;  
                ComponentBatchId = tempRow.ComponentBatchId.ToString();
                OdooUserId = tempRow.LastUpdatedOdooUserId;
                EndOfLife = false;
                TestResult.Grade = tempRow.TestGrade;
                TestResult.ComponentMainFaultyCategoryId = tempRow.ComponentMainFaultyCategoryId;
                TestResult.ComponentSubFaultyCategoryId = tempRow.ComponentSubFaultyCategoryId;
                TestResult.Tag = tempRow.Tag;
                IsUsed = true;
                Warehouse = 1;
                // Validation runs on the values just copied from the stored row.
                ValidateSerial();
                ValidateOdooUserId();

                string Data = "";
                Data += "\"ComponentSerial\" : \""+Serial+"\",";
                Data += "\"UpdatedBy\" : \""+OdooUserId+"\",";
                Data += "\"Grade\" : \""+TestResult.Grade+"\",";
                Data += "\"Location\" : \""+Warehouse+"\",";
                Data += "\"ComponentMainFaultyCategoryId\" : \""+TestResult.ComponentMainFaultyCategoryId+"\"," ?? 0+"\",";
                Data += "\"ComponentSubFaultyCategoryId\" : \""+TestResult.ComponentSubFaultyCategoryId+"\"," ?? 0+"\",";
                Data += "\"Tag\" : \""+TestResult.Tag+"\"" ?? "\"";

                var payload = "{" + Data + "}";
                SaveRefurbishedComponentList();
                LogAction(payload, LoggingManagers.Helper.Action.SubmitComponentOutboundInformation);
            }
        }
    }
}
