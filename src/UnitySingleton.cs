/*
 * Keeps one Unity dependency-injection container for the whole process, built on the first read of
 * Container and then shared by all callers; Instance adds no state of its own.
 */
using Unity;

namespace Obtato.Elvevio.BizLogic.DI
{
    public sealed class UnitySingleton
    {
        private static readonly UnitySingleton instance;
        private static IUnityContainer unityContainer;
        private static readonly object syncLock = new object();

        static UnitySingleton()
        {
            instance = new UnitySingleton();
        }

        private UnitySingleton() {}

        public static UnitySingleton Instance
        {
            get
            {
                return instance;
            }
        }

        public static IUnityContainer Container
        {
            get
            {
                if(unityContainer == null)
                {
                    lock (syncLock)
                    {
                        // The second check inside the lock stops two threads that both passed the
                        // outer check from each building a container.
                        if (unityContainer == null)
                        {
                            unityContainer = new UnityContainer();
                        }
                    }
                }
                return unityContainer;
            }
        }
    }
}
