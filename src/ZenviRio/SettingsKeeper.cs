/*
 * String dictionary of settings; the update check reads its "UpdateUrl" and "SettingsVersion"
 * keys.
 */
using System.Collections.Generic;

namespace ZenviRio
{
    public class SettingsKeeper : Dictionary<string, string>
    {
    }
}
