/*
 * Supplies a concrete builder whose factory makes a Composite<T> when asked for a composite and a
 * Leaf<T> otherwise. The parameterless constructor leaves no tree creator, so only the data-driven
 * building calls have any effect.
 */
using System;

namespace PELRILOR.Common
{
    [Serializable]
    public class ComponentBuilder<T>:AbstractBuilder<T>
    {
        public ComponentBuilder() : base(new ComponentFactory())
        {
        }

        public ComponentBuilder(ITreeCreator<T> creator)
            : base(creator,new ComponentFactory())
        {
        }
    }

    class ComponentFactory : IComponentFactory
    {
        #region IComponentFactory 成员

        public IComponent<T> CreateInstance<T>(T data,bool compistor)
        {
            if (compistor)
            {
                return new Composite<T>(data);
            }
            return new Leaf<T>(data);
        }

        #endregion
    }
}
