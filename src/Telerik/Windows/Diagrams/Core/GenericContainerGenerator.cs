namespace Telerik.Windows.Diagrams.Core
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Windows;

  /// <summary>
  /// Provides methods for creating and preparing containers for diagram data items.
  /// </summary>
  /// <typeparam name="T">
  /// The type of the containers to generate.
  /// </typeparam>
  public class GenericContainerGenerator<T> : IContainerGeneratorInternal<T>, IContainerGenerator<T>, IContainerGeneratorInternal, IContainerGenerator
  {
    /// <summary>
    /// The status of the generator.
    /// </summary>
    private GeneratorStatus status;

    /// <summary>
    /// Indicates the Status property changed.
    /// </summary>
    private EventHandler statusChanged;

    /// <summary>
    /// Maps a data item to its prepared container.
    /// </summary>
    private readonly Dictionary<object, T> preparedContainers = new Dictionary<object, T>();

    /// <summary>
    /// Maps a data item to a recycled container.
    /// </summary>
    private readonly Dictionary<object, T> recycledContainers = new Dictionary<object, T>();

    /// <summary>
    /// The associated host for the GenericContainerGenerator.
    /// </summary>
    private readonly ISupportContainerGenerator<T> host;

    /// <summary>
    /// Initializes a new instance of the GenericContainerGenerator class.
    /// </summary>
    /// <param name="host">
    /// The ISupportContainerGenerator host.
    /// </param>
    public GenericContainerGenerator(ISupportContainerGenerator<T> host)
    {
      this.host = host;
    }

    /// <summary>
    /// Indicates the Status property changed.
    /// </summary>
    public event EventHandler StatusChanged
    {
      add
      {
        // Lock-free add. Delegate.Combine builds a new delegate, and the loop retries until no
        // other thread swapped the field between the read and the CompareExchange.
        var current = this.statusChanged;
        EventHandler comparand;
        do
        {
          comparand = current;
          var updated = (EventHandler)Delegate.Combine(comparand, value);
          current = Interlocked.CompareExchange(ref this.statusChanged, updated, comparand);
        }
        while (current != comparand);
      }

      remove
      {
        var current = this.statusChanged;
        EventHandler comparand;
        do
        {
          comparand = current;
          var updated = (EventHandler)Delegate.Remove(comparand, value);
          current = Interlocked.CompareExchange(ref this.statusChanged, updated, comparand);
        }
        while (current != comparand);
      }
    }

    /// <summary>
    /// Gets the status of the generator.
    /// </summary>
    public GeneratorStatus Status
    {
      get
      {
        return this.status;
      }

      private set
      {
        if (this.status != value)
        {
          this.status = value;
          this.OnStatusChanged();
        }
      }
    }

    /// <summary>
    /// Returns the data item associated with the specified prepared container.
    /// </summary>
    /// <param name="container">
    /// A prepared container.
    /// </param>
    /// <returns>
    /// The value of the data item for the specified container, or null if the container and data item do not exist.
    /// </returns>
    public object ItemFromContainer(T container)
    {
      // Linear scan comparing with Equals. It returns null when no container matches, or the first
      // item found if one container is mapped to several items.
      return this.preparedContainers.Keys.Select(item => new { item, preparedContainer = this.preparedContainers[item] })
        .Where(pair => pair.preparedContainer.Equals(container)).Select(pair => pair.item).FirstOrDefault();
    }

    /// <summary>
    /// Gets the prepared container for the specified data item, or a null reference if none exists.
    /// </summary>
    /// <param name="item">
    /// A data item.
    /// </param>
    /// <returns>
    /// A System.Windows.DependencyObject that represents a prepared container
    /// for the specified item, or a null reference if none exists.
    /// </returns>
    public T ContainerFromItem(object item)
    {
      // Items that are their own containers are returned as they are, whether or not they were
      // ever mapped.
      if (this.host.IsItemItsOwnShapeContainerOverride(item))
      {
        // Item is its own shape container.
        return (T)item;
      }

      if (this.host.IsItemItsOwnConnectionContainerOverride(item))
      {
        // Item is its own connection container.
        return (T)item;
      }

      // The null check is needed because Dictionary.ContainsKey throws on a null key.
      if (item != null && this.preparedContainers.ContainsKey(item))
      {
        return this.preparedContainers[item];
      }

      return default(T);
    }

    /// <summary>
    /// Removes a container from the internal collection of containers.
    /// </summary>
    /// <param name="container">
    /// The container to remove.
    /// </param>
    public void RemoveContainer(T container)
    {
      var item = this.ItemFromContainer(container);
      if (item == null)
      {
        return;
      }

      this.RemoveItem(item);
    }

    /// <summary>
    /// Removes a container from the internal collection of containers.
    /// </summary>
    /// <param name="item">
    /// The item whose container is to be removed.
    /// </param>
    public void RemoveItem(object item)
    {
      var container = this.ContainerFromItem(item);
      this.RemoveItem(item, container);
    }

    /// <summary>
    /// Generates containers for the specified diagram items.
    /// </summary>
    /// <param name="items">
    /// An enumerable collection whose elements are to
    /// be used as sources for DependencyObjects.
    /// </param>
    /// <returns>
    /// An System.Collections.Generic.IEnumerable of System.Windows.DependencyObjects
    /// created (or retrieved) for the given inputs.
    /// </returns>
    public IEnumerable<T> GenerateContainers(IEnumerable items)
    {
      if (items == null)
      {
        throw new ArgumentNullException("items");
      }

      this.Status = GeneratorStatus.GeneratingContainers;
      try
      {
        // The count pass sizes the array, so items is enumerated twice and must yield the same
        // sequence both times. Items that fail stay default in the array.
        var array = new T[items.Cast<object>().Count()];
        var i = 0;
        foreach (var data in items)
        {
          array[i] = GenerateContainerInternal(data, false);
          i++;
        }
        return array;
      }
      catch (Exception)
      {
        this.Status = GeneratorStatus.Error;
        return null;
      }
      finally
      {
        this.Status = GeneratorStatus.ContainersGenerated;
      }
    }

    /// <summary>
    /// Creates or identifies the container that is used to display the specified data item.
    /// </summary>
    /// <param name="item">
    /// A diagram data item.
    /// </param>
    /// <returns>
    /// A System.Windows.DependencyObject that is used to display the specified data item.
    /// </returns>
    public T GenerateContainer(object item)
    {
      var container = GenerateContainerInternal(item, true);
      return container;
    }

    /// <summary>
    /// Creates or identifies the connection container that is used to display the prepared connection.
    /// </summary>
    /// <param name="source">
    /// The source of the connection.
    /// </param>
    /// <param name="target">
    /// The target of the connection.
    /// </param>
    /// <returns>
    /// A System.Windows.DependencyObject that is used to display the connection.
    /// </returns>
    public T GenerateConnectionContainer(IShape source, IShape target)
    {
      // Passing null asks the host for an unbound container. The container is then passed as its
      // own data item and becomes its own key in preparedContainers.
      var item = (T)this.host.GetConnectionContainerForItemOverride(null);

      var connection = item as IConnection;
      if (connection != null)
      {
        connection.Source = source;
        connection.Target = target;
      }

      return this.GenerateContainer(item);
    }

    /// <summary>
    /// Creates or identifies the container that is used to display the new shape.
    /// </summary>
    /// <returns>
    /// A System.Windows.DependencyObject that is used to display the new shape.
    /// </returns>
    public T GenerateGeometryShapeContainer()
    {
      var item = (T)this.host.GetShapeContainerForItemOverride(null);

      // This also rejects a null container from the host.
      if (!(item is IGeometryShape))
      {
        throw new InvalidOperationException("GeometryShapeRequired");
      }

      return this.GenerateContainer(item);
    }

    /// <summary>
    /// Prepares the specified container to optimize performance when displaying the box item.
    /// </summary>
    /// <param name="item">
    /// The data item to display. This object must be the result of a call to
    /// System.Windows.Controls.ItemContainerGenerator.GenerateContainers.
    /// </param>
    /// <param name="container">
    /// The System.Windows.DependencyObject instance to display the box item.
    /// </param>
    public void MapItemToContainer(object item, T container)
    {
      if (item != null)
      {
        var isItemItsOwnShapeContainer = this.host.IsItemItsOwnShapeContainerOverride(item);
        var isItemItsOwnConnectionContainer = this.host.IsItemItsOwnConnectionContainerOverride(item);
        Action<T, object> prepareContainerForItem;

        // The own-container checks come before the ILink test. An item that is its own shape
        // container is prepared as a shape even if it implements ILink.
        if (isItemItsOwnShapeContainer)
        {
          prepareContainerForItem = this.host.PrepareShapeContainerForItemOverride;
        }
        else if (isItemItsOwnConnectionContainer)
        {
          prepareContainerForItem = this.host.PrepareConnectionContainerForItemOverride;
        }
        else if (item is ILink)
        {
          prepareContainerForItem = this.host.PrepareConnectionContainerForItemOverride;
        }
        else
        {
          prepareContainerForItem = this.host.PrepareShapeContainerForItemOverride;
        }

        // Remapping replaces the old container, where Add would throw on a duplicate key.
        if (this.preparedContainers.ContainsKey(item))
        {
          this.preparedContainers[item] = container;
        }
        else
        {
          this.preparedContainers.Add(item, container);
        }

        prepareContainerForItem(container, item);
      }
    }

    /// <summary>
    /// Maps the item to the recycled container.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="container">The container.</param>
    public void MapItemToRecycledContainer(object item, T container)
    {
      if (item == null)
      {
        return;
      }

      // Re-recycling an item replaces its pooled container.
      if (this.recycledContainers.ContainsKey(item))
      {
        this.recycledContainers[item] = container;
      }
      else
      {
        this.recycledContainers.Add(item, container);
      }
    }

    void IContainerGeneratorInternal.RemoveContainer(object container)
    {
      this.RemoveContainer((T)container);
    }

    IEnumerable IContainerGeneratorInternal.GenerateContainers(IEnumerable items)
    {
      return this.GenerateContainers(items);
    }

    object IContainerGeneratorInternal.GenerateContainer(object item)
    {
      return this.GenerateContainer(item);
    }

    object IContainerGeneratorInternal.GenerateConnectionContainer(IShape source, IShape target)
    {
      return this.GenerateConnectionContainer(source, target);
    }

    object IContainerGeneratorInternal.GenerateGeometryShapeContainer()
    {
      return this.GenerateGeometryShapeContainer();
    }

    object IContainerGeneratorInternal.GenerateShapeContainer()
    {
      return this.host.GetShapeContainerForItemOverride(null);
    }

    object IContainerGeneratorInternal.GenerateTextShapeContainer()
    {
      return this.host.GetTextShapeContainerForItemOverride(null);
    }

    object IContainerGenerator.ContainerFromItem(object item)
    {
      return this.ContainerFromItem(item);
    }

    void IContainerGeneratorInternal.MapItemToContainer(object item, IDiagramItem container)
    {
      this.MapItemToContainer(item, (T)container);
    }

    object IContainerGenerator.ItemFromContainer(object container)
    {
      return this.ItemFromContainer((T)container);
    }

    void IContainerGeneratorInternal.MapItemToRecycledContainer(object item, IDiagramItem container)
    {
      this.MapItemToRecycledContainer(item, (T)container);
    }

    /// <summary>
    /// Indicates the Status property changed.
    /// </summary>
    protected virtual void OnStatusChanged()
    {
      if (this.statusChanged != null)
      {
        this.statusChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Creates or identifies the container that is used to display the specified data item.
    /// </summary>
    /// <param name="item">
    /// A diagram data item.
    /// </param>
    /// <param name="changeStatus">
    /// Indicates whether to change the status of the generator.
    /// </param>
    /// <returns>
    /// A DependencyObject that is used to display the specified data item.
    /// </returns>
    private T GenerateContainerInternal(object item, bool changeStatus)
    {
      if (item == null || this.host == null)
      {
        return default(T);
      }

      // A mapped item reuses its container. Only the data context is refreshed: no status change,
      // no new preparation.
      if (this.preparedContainers.ContainsKey(item))
      {
        var exsitingCont = this.preparedContainers[item];

        this.host.UpdateDataContext(exsitingCont, item);

        return exsitingCont;
      }

      T container;

      var isItemItsOwnShapeContainer = this.host.IsItemItsOwnShapeContainerOverride(item);
      var isItemItsOwnConnectionContainer = this.host.IsItemItsOwnConnectionContainerOverride(item);

      if (isItemItsOwnShapeContainer || isItemItsOwnConnectionContainer)
      {
        // Item is its own container.
        container = (T)item;
      }
      else if (this.recycledContainers.ContainsKey(item))
      {
        container = this.recycledContainers[item];
        this.recycledContainers.Remove(item);
      }
      else
      {
        // Create a new Container.
        try
        {
          // Status changes only when a new container is created, never on the reuse paths.
          if (changeStatus)
          {
            this.Status = GeneratorStatus.GeneratingContainers;
          }

          if (item is ILink)
          {
            container = (T)this.host.GetConnectionContainerForItemOverride(item);
            var connection = container as IConnection;

            if (connection != null)
            {
              var link = (ILink)item;
              // Endpoints come from containers that are already prepared. If a source or target
              // has not been generated yet, that endpoint is left null, so shapes must be
              // generated before their links.
              connection.Source = this.ContainerFromItem(link.Source) as IShape;
              connection.Target = this.ContainerFromItem(link.Target) as IShape;
            }
          }
          else if (item is IContainerItem)
          {
            var containerItem = item as IContainerItem;
            var shapeContainer = this.host.GetShapeContainerForItemOverride(containerItem);
            // The container item's children become the container's ItemsSource before it is mapped
            // and prepared.
            shapeContainer.ItemsSource = containerItem.Items;
            container = (T)shapeContainer;
          }
          else
          {
            container = (T)this.host.GetShapeContainerForItemOverride(item);
          }
        }
        catch (Exception)
        {
          if (changeStatus)
          {
            this.Status = GeneratorStatus.Error;
          }

          return default(T);
        }
        finally
        {
          if (changeStatus)
          {
            this.Status = GeneratorStatus.ContainersGenerated;
          }
        }
      }

      // A failed creation returns default and is never mapped.
      if (container != null)
      {
        this.MapItemToContainer(item, container);
      }

      return container;
    }

    /// <summary>
    /// Removes a container from the internal collection of containers.
    /// </summary>
    /// <param name="item">
    /// The item whose container is to be removed.
    /// </param>
    /// <param name="container">
    /// The container to remove.
    /// </param>
    private void RemoveItem(object item, T container)
    {
      // Unmapped items are ignored. The mapping is removed before the host cleans the container.
      if (!this.preparedContainers.ContainsKey(item))
      {
        return;
      }

      this.preparedContainers.Remove(item);

      this.host.CleanContainerForItemOverride(container, item);
    }
  }
}
