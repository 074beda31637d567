/*
 * Serializable schedule holding a time of day, a retention value and a default flag.
 */
using System;

[Serializable()]
public class pxeHostStateSchedule
{
    public int hours { get; set; }
    public int minutes { get; set; }
    public int retension { get; set; }
    public bool setAsDefault { get; set; }
}
