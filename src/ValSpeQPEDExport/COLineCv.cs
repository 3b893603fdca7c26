namespace ValSpeQPEDExport
{
    /// <summary>
    /// This class represents a order line of control valves. It holds the same choices and mapped
    /// codes as a self-contained valve line, and they start the same way.
    /// </summary>
    class COLineCv : COLineScv
    {
    }
}
