using System;

namespace SelvoFen.Entities.Synchronisations.Extensions
{
    /// <summary>
    /// Builds a new, empty entity of the given type (identifier 0 until it is saved).
    /// </summary>
    public static class SynchroExtensions
    {
        public static object EntityNew(Type type, bool withChildren, bool withLists, bool withDefaults, object parent, bool track, bool isCopy, long identifiant)
        {
            var entity = Activator.CreateInstance(type);
            if (entity is Base.EntityWithoutCreationInformations withId)
                withId.Identifiant = identifiant;
            return entity;
        }
    }
}
