namespace VesyWebServerNamespace.Configuration
{
    /// <summary>
    /// Shared configuration object created once by Globals.cfg.
    /// </summary>
    public class ProxyConfig
    {
    }

    /// <summary>
    /// Shared configuration of the event fields, created once by Globals.cfg_EventFields.
    /// </summary>
    public class ProxyConfig_EventFields
    {
    }

    /// <summary>
    /// Shared configuration of the registration fields, created once by Globals.cfg_RegFields.
    /// </summary>
    public class ProxyConfig_RegFields
    {
    }
}
