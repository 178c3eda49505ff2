/*
 * Send-state flags; nonzero values are separate bits, so they can combine.
 */
using System;

namespace EPOD.Models
{
    [Flags]
    public enum OpenItemStatus
    {
        NotSent = 0,
        Sending = 1,
        Failed = 2,
        Retry = 4,
        Completed = 8
    }
}
