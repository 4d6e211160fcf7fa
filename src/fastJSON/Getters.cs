/*
 * Holds a member's name, its type and a reflection getter delegate.
 */
using System;

namespace fastJSON
{
    internal struct Getters
    {
        public string Name;
        public Reflection.GenericGetter Getter;
        public Type propertyType;
    }
}
