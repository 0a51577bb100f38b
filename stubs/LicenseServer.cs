/*
 * Stand-in for the licence server that the sign-in window checks a key with. That server is a host
 * these machines lack, so this stand-in refuses every key, always.
 */
using System;

public static class LicenseServer
{
    /// <summary>
    /// Gives whether the key is accepted and, when it is, until when and whether that date limits
    /// it. Every key is refused here.
    /// </summary>
    public static bool Check(string key, out DateTime expireTime, out bool hasExpireLimit)
    {
        expireTime = DateTime.MinValue;
        hasExpireLimit = false;
        return false;
    }
}
