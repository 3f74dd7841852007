/*
 * Maps an integer product code onto a new instance of its product class, built with the
 * parameterless constructor, so the result carries that class's production sequence and any stock
 * update override. Each listed Product value has its own case; any other code throws
 * InvalidTypeException naming Product Type and the code.
 */
using LoggingManagers.Helper;
using FensaTix.IxviTo;

namespace FensaTix.DomainObject.Device.Factory
{
    public static class ProductFactory
    {
        public static Device CreateInstance(int ProductType)
        {
            switch (ProductType)
            {
                case (int)Product.Counter3D:
                    return new Counter3D();
                case (int)Product.Mini3D:
                    return new Mini3D();
                case (int)Product.MeshHub:
                    return new MeshHub();
                case (int)Product.SpaceSense:
                    return new SpaceSense();
                case (int)Product.ESL:
                    return new ESL();
                case (int)Product.BusController:
                    return new BusController();
                case (int)Product.DepthSense:
                    return new DepthSense();
                case (int)Product.Centroid:
                    return new Centroid();
                case (int)Product.ProWave:
                    return new ProWave();
                case (int)Product.FaceCam:
                    return new FaceCam();
                case (int)Product.ESLTransmitter:
                    return new ESLTransmitter();
            }
            throw new InvalidTypeException("Product Type", ProductType.ToString());
        }
    }
}
