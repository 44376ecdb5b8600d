namespace IOLUserTool
{
    /// <summary>
    /// Function delegate without parameters.
    /// </summary>
    public delegate void PrecisionTimerTick();
}
