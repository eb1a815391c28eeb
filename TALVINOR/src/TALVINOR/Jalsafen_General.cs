/*
 * Declares an event-style delegate taking JalsafenStatusEventArgs and a four-value CalcTypeReport
 * enum.
 */
using System;

namespace TALVINOR
{
    public delegate void ChangeJalsafenStatus(object sender, JalsafenStatusEventArgs args);

    public enum CalcTypeReport { Simple, Double, Work, Project }
}
