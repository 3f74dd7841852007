/*
 * Every ProductionLineSequence getter builds a new list on each read, so a caller changing one
 * list leaves the next read untouched. The sequences fall into a few shapes: 13 steps with the
 * Wifi and SIM tests either before or after the CPU and power tests, 15 or 17 steps with extra
 * identity, reset, light or sensor tests, and a short 9-step form. Only MeshHub and Mini3D add
 * behaviour on stock updates, and VerificationDevice and VirtualDevice only forward a view model.
 */
using System.Collections.Generic;
using LoggingManagers.Helper;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.Device
{
    /// <summary>
    /// Each product class returns its own ordered list of production steps, each ending with StockIn
    /// (Device.DeviceStockIn moves the device there); ProductFactory builds them from a product code.
    /// </summary>
    public class BusController : Device
    {
        /// <summary>
        /// Thirteen steps; the CPU and power tests run before the Wifi and SIM tests, the same
        /// order as ESLTransmitter and FaceCam, while Centroid, DepthSense, ProWave and SpaceSense
        /// test Wifi and SIM first.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public BusController() : base() { }
    }

    public class Centroid : Device
    {
        /// <summary>
        /// Thirteen steps with Wifi and SIM tested before CPU and power, then firmware update,
        /// connection test, BB test and grading.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public Centroid() : base() { }
    }

    public class Counter3D : Device
    {
        /// <summary>
        /// The longest list, 17 steps: after the SIM test it adds IdTest, FFCFactoryReset,
        /// LightModuleTest and TeraSenseTest before the CPU and power tests.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.IdTest,
                    Action.FFCFactoryReset,
                    Action.LightModuleTest,
                    Action.TeraSenseTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public Counter3D() : base() { }
    }

    public class DepthSense : Device
    {
        /// <summary>
        /// Identical, step for step, to the Centroid, ProWave and SpaceSense lists; a change meant
        /// for all of them has to be made in each class.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public DepthSense() : base() { }
    }

    public class ESL : Device
    {
        /// <summary>
        /// Fifteen steps: the Counter3D order without LightModuleTest and TeraSenseTest, keeping
        /// IdTest and FFCFactoryReset between the SIM and CPU tests.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.IdTest,
                    Action.FFCFactoryReset,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public ESL() : base() { }
    }

    public class ESLTransmitter : Device
    {
        /// <summary>
        /// Same 13 steps in the same order as BusController and FaceCam.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }
        public ESLTransmitter() : base() { }

    }

    public class FaceCam : Device
    {
        /// <summary>
        /// Same 13 steps as BusController, with the CPU and power tests ahead of Wifi and SIM.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public FaceCam() : base() { }
    }

    public class MeshHub : Device
    {
        public override List<Action> ProductionLineSequence
        {
            get
            {
                // Ends at PowerModuleTest and StockIn, with no firmware, connection, BBTest or grading
                // step.
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.StockIn
                };
            }
        }

        public MeshHub() : base() { }

        /// <summary>
        /// Runs the base stock update for every action; on PowerModuleTest, the last test step here,
        /// it also sends a BB-test log.
        /// </summary>
        public override void DeviceStockUpdate(Action action)
        {
            // Calls the base update first, so whatever it does for this action is finished before
            // any log is sent.
            base.DeviceStockUpdate(action);
            OdooUtility odooUtility = new OdooUtility();
            // The log and the OdooUtility are created on every call, but only the PowerModuleTest
            // case below sends the log; every other action runs just the base update.
            var bbLog = new List<ActionLogViewModel>
            {
                new ActionLogViewModel
                {
                    // Serial comes from this device; BBTestSuccess is false only when Grade is
                    // exactly R or F, so A, an empty or null grade, or a lowercase r all count as
                    // success.
                    Serial = Serial,
                    IsBBTestLog = true,
                    Warehouse = "KL",
                    BBTestSuccess = !(Grade == "R" || Grade == "F")
                }
            };
            switch (action)
            {
                // PowerModuleTest is the last test before StockIn in this product's list, so the
                // BB result is sent once the tests end, after the base update has run for it.
                case Action.PowerModuleTest:
                    odooUtility.UpsertDeviceSerial(bbLog);
                    break;
            }
        }
    }

    public class Mini3D : Device
    {
        /// <summary>
        /// No BBTest or GradeSpliting step appears here; DeviceStockUpdate below sends a BB-test
        /// log at PowerModuleTest.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                // Same steps as MeshHub, ending at PowerModuleTest and StockIn.
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.StockIn
                };
            }
        }

        public Mini3D() : base() { }

        /// <summary>
        /// Runs the base stock update first for every action, then, on PowerModuleTest alone,
        /// upserts a one-entry BB-test log through OdooUtility with warehouse KL.
        /// </summary>
        public override void DeviceStockUpdate(Action action)
        {
            base.DeviceStockUpdate(action);
            OdooUtility odooUtility = new OdooUtility();
            var bbLog = new List<ActionLogViewModel>
            {
                new ActionLogViewModel
                {
                    // BBTestSuccess follows the same rule as in MeshHub: false only for a Grade of
                    // exactly R or F.
                    Serial = Serial,
                    IsBBTestLog = true,
                    Warehouse = "KL",
                    BBTestSuccess = !(Grade == "R" || Grade == "F")
                }
            };
            switch (action)
            {
                case Action.PowerModuleTest:
                    // Sends the single-entry list built above; other actions leave it unsent.
                    odooUtility.UpsertDeviceSerial(bbLog);
                    break;
            }
        }
    }

    public class ProWave : Device
    {
        /// <summary>
        /// Same 13 steps as Centroid, DepthSense and SpaceSense.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public ProWave() : base() { }
    }

    public class SpaceSense : Device
    {
        /// <summary>
        /// Same 13 steps as ProWave; with no stock update override, this class sends no BB-test log
        /// of its own.
        /// </summary>
        public override List<Action> ProductionLineSequence
        {
            get
            {
                return new List<Action>{
                    Action.UpdateTime,
                    Action.ModuleConfigUpdate,
                    Action.LanTest,
                    Action.AntennaTest,
                    Action.WifiModuleTest,
                    Action.SimModuleTest,
                    Action.CpuModuleTest,
                    Action.PowerModuleTest,
                    Action.FFCFirmwareupdate,
                    Action.ConnectionTest,
                    Action.BBTest,
                    Action.GradeSpliting,
                    Action.StockIn
                };
            }
        }

        public SpaceSense() : base() { }
    }

    /// <summary>
    /// Its only constructor takes a VerificationDeviceVM, which VerificationDeviceFactory fills
    /// from a health check record; it overrides no production sequence.
    /// </summary>
    public class VerificationDevice : Device
    {
        public VerificationDevice(ViewModel.VerificationDeviceVM deviceVM) : base(deviceVM) { }
    }

    /// <summary>
    /// Has only the view-model constructor and keeps every base behaviour.
    /// </summary>
    public class VirtualDevice : Device
    {
        public VirtualDevice(ViewModel.DeviceVM deviceVM) : base(deviceVM) { }
    }
}
