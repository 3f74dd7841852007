namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// RGB board result. The colour readings go to the string columns of RgbBoardDetail; Signal
    /// and Distance are logged only when present.
    /// </summary>
    public class RgbBoardTestResultVM : ComponentTestResultVM
    {
        public string Red { get; set; }
        public string Blue { get; set; }
        public string Green { get; set; }
        public string Yellow { get; set; }
        public string Signal { get; set; }
        public string Distance { get; set; }
    }
}
