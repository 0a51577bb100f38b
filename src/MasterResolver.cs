/// <summary>
/// An empty class whose only member is a parameterless constructor.
/// </summary>
public class MasterResolver
{
    public MasterResolver()
    {
    }
}
