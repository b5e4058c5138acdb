namespace Pelrevan.SMC100
{
    /// <summary>
    /// Marks the assembly that embeds the "Pelrevan.SMC100.ResourceSMC100" resources: the log
    /// prefixes, error texts, controller state texts and error bit texts that SMC100 reads.
    /// </summary>
    internal class ResourceSMC100
    {
    }
}
