/*
 * Flat read-only shape that joins ticket, support ticket, device, location, dates and inspection
 * data into one row. Most dates and RmaticketId are nullable, so rows can come back with those
 * parts missing. SupportTicketId is a required long here.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class RmaticketView
{
    public string RmaticketPrefix { get; set; }

    /// <summary>
    /// Nullable, so a row can exist with no ticket id.
    /// </summary>
    public long? RmaticketId { get; set; }

    public string SupportTicketPrefix { get; set; }

    public long SupportTicketId { get; set; }

    public string Company { get; set; }

    public string LoanCaseNo { get; set; }

    public string LoanTo { get; set; }

    public string SerialNumber { get; set; }

    public string CompanySerial { get; set; }

    public string ManufacturingProductCode { get; set; }

    public string ProductModel { get; set; }

    public string Cmversion { get; set; }

    public string Ioversion { get; set; }

    public DateTime? ComDate { get; set; }

    public DateTime? DispDate { get; set; }

    /// <summary>
    /// All five dates are nullable, and each can be empty on its own.
    /// </summary>
    public DateTime? Rmadate { get; set; }

    public DateTime? FallocDate { get; set; }

    public string Country { get; set; }

    public string SentFrom { get; set; }

    public string IncomingShipmentNo { get; set; }

    public string CurrentLocation { get; set; }

    public string RmarequestReason { get; set; }

    public string TechnicalInspectionFault { get; set; }

    public string OdooWarehouseReceived { get; set; }

    public string CounterUsage { get; set; }

    public DateTime? ReceiveDate { get; set; }

    /// <summary>
    /// Here this is an int?, whereas the stage type stores a bool.
    /// </summary>
    public int? ManagerToCheck { get; set; }
}
