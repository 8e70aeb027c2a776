// Part of the stand-in for the UI library's diagram: the undoable change of the source of a connection (to a connector's shape, or to a free point).
namespace Telerik.Windows.Diagrams.Core
{
    public class ChangeSourceCommand : UndoableDelegateCommand
    {
        public ChangeSourceCommand(IConnection connection, IConnector connector, Point point)
            : this(connection, connector, point, connection.Source, connection.SourceConnectorPosition, connection.StartPoint)
        {
        }

        private ChangeSourceCommand(IConnection connection, IConnector connector, Point point, IShape oldSource, string oldPosition, Point oldPoint)
            : base(
                "Change Source",
                s =>
                {
                    if (connector != null)
                    {
                        connection.SourceConnectorPosition = connector.Name;
                    }

                    connection.Source = connector == null ? null : connector.Shape;
                    connection.StartPoint = connector == null ? point : connection.StartPoint;
                    connection.Update(false);
                },
                s =>
                {
                    connection.SourceConnectorPosition = oldPosition;
                    connection.Source = oldSource;
                    connection.StartPoint = oldPoint;
                    connection.Update(false);
                })
        {
        }
    }
}
