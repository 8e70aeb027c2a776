// Part of the stand-in for the UI library's diagram: the undoable change of the target of a connection (to a connector's shape, or to a free point).
namespace Telerik.Windows.Diagrams.Core
{
    public class ChangeTargetCommand : UndoableDelegateCommand
    {
        public ChangeTargetCommand(IConnection connection, IConnector connector, Point point)
            : this(connection, connector, point, connection.Target, connection.TargetConnectorPosition, connection.EndPoint)
        {
        }

        private ChangeTargetCommand(IConnection connection, IConnector connector, Point point, IShape oldTarget, string oldPosition, Point oldPoint)
            : base(
                "Change Target",
                s =>
                {
                    if (connector != null)
                    {
                        connection.TargetConnectorPosition = connector.Name;
                    }

                    connection.Target = connector == null ? null : connector.Shape;
                    connection.EndPoint = connector == null ? point : connection.EndPoint;
                    connection.Update(false);
                },
                s =>
                {
                    connection.TargetConnectorPosition = oldPosition;
                    connection.Target = oldTarget;
                    connection.EndPoint = oldPoint;
                    connection.Update(false);
                })
        {
        }
    }
}
