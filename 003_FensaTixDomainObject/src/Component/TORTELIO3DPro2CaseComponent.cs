/*
 * Builds a BodyCaseComponent from a ComponentVM, then fills its variant list.
 */
using FensaTix.DomainObject.ViewModel;

namespace FensaTix.DomainObject.Component
{
    public class TORTELIO3DPro2CaseComponent : BodyCaseComponent
    {
        /// <summary>
        /// Fixed product name that this subclass supplies in place of the base's abstract or
        /// virtual value.
        /// </summary>
        protected override string OdooProductName => "3D Pro2 Metal Case";

        public TORTELIO3DPro2CaseComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
        }
    }
}
