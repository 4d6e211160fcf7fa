/// <summary>
/// Holds a float timestamp and an int counter, both starting at 0, with no logic of its own; any
/// use of them is up to the code that reads and writes these fields.
/// </summary>
public class mMultiSpawnBlitz
{
    public float lastStamp  = 0;
    public int   count      = 0;

    public mMultiSpawnBlitz()
    {
    }
}
