// Stand-in for SeriousBit.Licensing's SerialsManager, a licence-key library that is not served.
// The licence check stays in force: this stand-in accepts no key.
using System;

namespace SeriousBit.Licensing
{
    public class SerialsManager
    {
        public string PublicKey { get; set; }

        public SerialsManager(string developerName, string developerSerial)
        {
        }

        public bool IsValid(string serial)
        {
            return false;
        }

        /// <summary>
        /// No key is valid, so no key carries an id.
        /// </summary>
        public int GetID(string serial)
        {
            return 0;
        }

        public string GetCPUID()
        {
            return Environment.MachineName;
        }
    }
}
