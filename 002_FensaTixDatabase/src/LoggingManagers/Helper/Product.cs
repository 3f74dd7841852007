namespace LoggingManagers.Helper
{
    /// <summary>
    /// Product type of a manufacturing order's variant (OdooProductVariantVM.ProductType).
    /// 1 is the type a device without an order gets.
    /// </summary>
    public enum Product
    {
        Counter3D = 1,
        Mini3D = 2,
        MeshHub = 3,
        SpaceSense = 4,
        ESL = 5,
        BusController = 6,
        DepthSense = 7,
        Centroid = 8,
        ProWave = 9,
        FaceCam = 10,
        ESLTransmitter = 11
    }
}
