/*
 * Holds a token tied to a spreadsheet id. The property is named AppScriptToken1 because C# forbids
 * a member from sharing its class's name.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AppScriptToken
    {
        public Guid Id { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public string SpreadsheetId { get; set; }
        public string AppScriptToken1 { get; set; }
        public bool? IsDeactivated { get; set; }
    }
}
