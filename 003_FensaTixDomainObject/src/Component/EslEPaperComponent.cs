/*
 * Wraps a ComponentVM as a Component, then fills its variant list after the base constructor has
 * run.
 */
using FensaTix.DomainObject.ViewModel;

namespace FensaTix.DomainObject.Component
{
    public class EslEPaperComponent : Component
    {
        
        public EslEPaperComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
        }
    }
}
