/*
 * Builds a BodyCaseComponent from a ComponentVM, then fills its variant list.
 */
using FensaTix.DomainObject.ViewModel;

namespace FensaTix.DomainObject.Component
{
    public class TORTELIO3DMaxCaseComponent : BodyCaseComponent
    {
        /// <summary>
        /// Fixed product name that this subclass supplies in place of the base's abstract or
        /// virtual value.
        /// </summary>
        protected override string OdooProductName => "3D Max Metal Case";

        public TORTELIO3DMaxCaseComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
        }
    }
}
