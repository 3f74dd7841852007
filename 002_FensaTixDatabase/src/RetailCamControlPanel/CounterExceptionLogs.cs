/*
 * Data record of one reported exception for a camera serial, holding message and script text, a
 * time, and an IsFixed flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterExceptionLogs {
        public Guid Id {get;set;}
        public string CameraSerial {get;set;}
        public string ExceptionMessage {get;set;}
        public string ExceptionScript {get;set;}
        public DateTime DateTime {get;set;}
        public bool IsFixed {get;set;}
    }
}
