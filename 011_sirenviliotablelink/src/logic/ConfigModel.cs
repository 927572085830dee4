/*
 * Serializable settings record whose date starts at its UTC creation time and whose dictionary
 * starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace si.renvilio.tablelink.logic
{
    [Serializable]
    class ConfigModel
    {
        public DateTime date { get; set; } = DateTime.UtcNow;
        public Dictionary<string, PoslovnoLetoModel> poslovnaLeta { get; set; } = new Dictionary<string, PoslovnoLetoModel>();

    }
}
