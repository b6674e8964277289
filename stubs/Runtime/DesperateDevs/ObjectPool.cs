// Stand-in for DesperateDevs.Utils (not served by any registry): a plain pool of reusable objects.
using System;
using System.Collections.Generic;

namespace DesperateDevs.Utils
{
    public class ObjectPool<T>
    {
        private readonly Func<T> _factoryMethod;
        private readonly Action<T> _resetMethod;
        private readonly Stack<T> _objects = new Stack<T>();

        public ObjectPool(Func<T> factoryMethod, Action<T> resetMethod)
        {
            _factoryMethod = factoryMethod;
            _resetMethod = resetMethod;
        }

        public T Get() => _objects.Count > 0 ? _objects.Pop() : _factoryMethod();

        public void Push(T obj)
        {
            _resetMethod?.Invoke(obj);
            _objects.Push(obj);
        }
    }
}
