namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AutoExportFileCustomisations
    {
        /// <summary>
        /// Each row belongs to one auto export setting.
        /// </summary>
        public long Id { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// 0 - False, 1 - True
        /// </summary>
        public bool IsCustomise { get; set; }
        /// <summary>
        /// 0 - False, 1 - True
        /// </summary>
        public bool IsCustomiseFileName { get; set; }
        /// <summary>
        /// Only used when IsCustomiseFileName is set.
        /// </summary>
        public string CustomiseFileName { get; set; }
        /// <summary>
        /// 0 - False, 1 - True
        /// </summary>
        public bool IsCustomiseFileColumn { get; set; }
        /// <summary>
        /// Only used when IsCustomiseFileColumn is set.
        /// </summary>
        public string CustomiseFileColumn { get; set; }
        /// <summary>
        /// COMMA-","/ PIPE-"|"/ SEMICOLON-";"
        /// </summary>
        public string Delimeter { get; set; }
        public long AutoExportSettingId { get; set; }
    }
}
