namespace LordeLor
{
    /// <summary>
    /// An action built from markup; Actor runs each by its concrete type.
    /// </summary>
    public interface IMesiaAction
    {
    }
}
