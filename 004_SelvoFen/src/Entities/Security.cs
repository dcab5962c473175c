/*
 * Stores a rights set as JSON text in Contenu and answers one right at a time by key. GetProperty
 * parses the text once per instance into a cached dictionary. Security_Group adds a long Security
 * value and a label to the same rights.
 */
using SelvoFen.Attributes;
using SelvoFen.Constants;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;

namespace SelvoFen.Entities
{
    public class Security : EntityWithoutCreationInformations
    {
        private Dictionary<string, bool> ContenuDict = null;

        [Hide(true)]
        public bool IsDefaultRights { get; set; }

        [Hide(true)]
        public string Contenu { get; set; }

        /// <summary>
        /// Looks up the enum member's name in the cached dictionary. Any failure returns false: a
        /// parse error, a null dictionary, an undefined enum value or a name missing from the JSON.
        /// Contenu is not re-read once the dictionary is built.
        /// </summary>
        public bool GetProperty(SecurityKeys property)
        {
            try
            {
                if (ContenuDict == null)
                {
                    ContenuDict = SecurityParser.FromJson(Contenu);
                }
                return ContenuDict[Enum.GetName(typeof(SecurityKeys), property)];
            }
            catch (Exception)
            {
            }
            return false;
        }
    }

    public class Security_Group : Security
    {
        public long Security { get; set; }
        public string Libelle { get; set; }
    }
}
