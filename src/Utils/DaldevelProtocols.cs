namespace Daldevel.Protocols;

public static class DaldevelProtocols
{
    // No protocol is part of this program.
    public static void Initialize(bool register)
    {
    }
}
