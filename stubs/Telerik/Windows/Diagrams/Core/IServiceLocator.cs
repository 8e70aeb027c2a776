// Part of the stand-in for the UI library's diagram: the registry of the diagram's services by type.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IServiceLocator : IGraphServiceLocator
    {
        event EventHandler<ServiceRegisterEventArgs> ServiceRegistered;

        void Register<T>(T service);

        T GetService<T>();
    }
}
