using System.Collections.Generic;

namespace IxreZa
{
    /// <summary>
    /// Zusammenfassung der Sippe (DWB_NameID)
    /// </summary>
    public struct Sippe
    {
        /// <summary>
        /// ID des Taxon-Namens
        /// </summary>
        public int NameID;
        /// <summary>
        ///  ID des Akzeptierten Namens
        /// </summary>
        public int AcceptedNameID;
        /// <summary>
        /// Liste mit ID von untergeordneten Namen
        /// </summary>
        public List<int> SubNameIDs;
    }
}
