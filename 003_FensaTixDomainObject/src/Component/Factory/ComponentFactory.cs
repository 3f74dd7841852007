/*
 * Turns a component view model into the domain object for its kind of board or part, and tells
 * whether a component type acts as a parent. CreateInstance switches on the integer ComponentType
 * of the view model and passes the whole view model to the matching subclass constructor, which
 * does its own setup from it. CheckIsParent reads the same ComponentType enum values, and BodyCase
 * is the only type for which it returns true.
 */
using System;
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using FensaTix.FFCEnum;

namespace FensaTix.DomainObject.Component.Factory
{
    public static class ComponentFactory
    {
        public static Component CreateInstance(ComponentVM componentVM)
        {
            // ComponentType on the view model is an int, so each case casts its enum member to
            // int. Device gets the plain Component base type rather than a subclass, and MainBoard
            // maps to CameraComponent.
            switch (componentVM.ComponentType)
            {
                case (int)ComponentType.Device:
                    return new Component(componentVM);
                case (int)ComponentType.MainBoard:
                    return new CameraComponent(componentVM);
                case (int)ComponentType.PowerBoard:
                    return new PowerBoardComponent(componentVM);
                case (int)ComponentType.TORTELIOMiniBoard:
                    return new FfcMiniBoardComponent(componentVM);
                case (int)ComponentType.IOBoard:
                    return new IoBoardComponent(componentVM);
                case (int)ComponentType.BodyCase:
                    return new BodyCaseComponent(componentVM);
                case (int)ComponentType.ComputeModule:
                    return new ComputeModuleComponent(componentVM);
                case (int)ComponentType.RGBBoard:
                    return new RgbBoardComponent(componentVM);
                case (int)ComponentType.SpaceSenseBoard:
                    return new SpaceSenseBoardComponent(componentVM);
                case (int)ComponentType.TofBoard:
                    return new TofBoardComponent(componentVM);
                case (int)ComponentType.EslBoard:
                    return new EslBoardComponent(componentVM);
                case (int)ComponentType.EslEPaper:
                    return new EslEPaperComponent(componentVM);
                case (int)ComponentType.BaseBoard:
                    return new BaseBoardComponent(componentVM);
                case (int)ComponentType._4g:
                     return new _4GComponent(componentVM);
                // Any number with no matching case stops creation with an InvalidTypeException,
                // which carries the raw number as text.
                default:
                    throw new InvalidTypeException("Component Type", componentVM.ComponentType.ToString());
            }
        }

        public static bool CheckIsParent(int componentType)
        {
            switch (componentType)
            {
                case (int)ComponentType.BodyCase:
                    return true;
                default:
                    return false;
            }
        }
    }
}
