/*
 * Flat shape combining ticket, company, serial, version, date, location and inspection fields into
 * one row. It carries two company ids from different sources, and only Rmadate among its dates is
 * required.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class Rmaview
{
    /// <summary>
    /// CompanyIdrt is required, while CompanyIdalsc is nullable and may be empty for a row.
    /// </summary>
    public long CompanyIdrt { get; set; }

    public long? CompanyIdalsc { get; set; }

    public string CounterSerials { get; set; }

    public string InputSupportTicketId { get; set; }

    public string TicketPrefix { get; set; }

    /// <summary>
    /// TicketId is a long here, while Rmatickets.TicketId is a Guid.
    /// </summary>
    public long TicketId { get; set; }

    public string SupportTicketPrefix { get; set; }

    public long? SupportTicketId { get; set; }

    public string CompanyName { get; set; }

    public string ReportedCounterSerial { get; set; }

    public string ReportedCompanySerial { get; set; }

    public string ManufacturingProductCode { get; set; }

    public string Cmversion { get; set; }

    public string IoversionDetails { get; set; }

    public DateTime? ComDate { get; set; }

    public DateTime Rmadate { get; set; }

    public DateTime? FirstAllocationDate { get; set; }

    public string Country { get; set; }

    public string Warehouse { get; set; }

    public string Rmareason { get; set; }

    public string TechnicalInspectionFault { get; set; }

    public bool? ManagerToCheck { get; set; }
}
