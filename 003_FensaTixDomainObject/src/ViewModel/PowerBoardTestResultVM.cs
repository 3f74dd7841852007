namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// Power board result; the readings go to the PowerBoardDetail columns of the same names.
    /// </summary>
    public class PowerBoardTestResultVM : ComponentTestResultVM
    {
        public double Voltage { get; set; }
        public double Current { get; set; }
        public double Power { get; set; }
    }
}
