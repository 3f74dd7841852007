/*
 * One named holiday whose date may be absent.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class HolidayList
{
    public long Id { get; set; }

    public string HolidayName { get; set; }

    public DateTime? HolidayDate { get; set; }
}
