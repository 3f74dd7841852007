/*
 * Holds stock planning for one product id: an optional incoming shipment date, incoming quantity
 * and target stock level.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class StockDetail
    {
        public long OdooProductId { get; set; }
        public DateTime? IncomingShipmentDate { get; set; }
        public int? IncomingQuantity { get; set; }
        public int? TargetStockLevel { get; set; }
    }
}
