using System;

namespace TorvaDor.DriverCommon
{
    /// <summary>
    /// Command represents an operation that should be done on the sensor.
    /// It allows to assign a method that "does something on a sensor", and an optional rollback method
    /// that undoes it when the command queue rolls back.
    /// </summary>
    public class Command
    {
        /// <summary>
        /// Gets the action to be performed.
        /// </summary>
        /// <value>
        /// The action that will be executed by the command queue.
        /// </value>
        public System.Action Action { get; private set; }

        /// <summary>
        /// Gets the rollback action.
        /// </summary>
        /// <value>
        /// The rollback action that will be run when the command queue rolls back.
        /// </value>
        public System.Action RollbackAction { get; private set; }

        /// <summary>
        /// Initializes a new instance of the Command class.
        /// </summary>
        /// <param name="action">   Action to take to Execute the command.</param>
        public Command(Action action)
        {
            // A null action is allowed; CommandQueue.Run skips it but still records the rollback
            // and checks the condition.
            Action = action;
            RollbackAction = null;
        }

        /// <summary>
        /// Initializes a new instance of the Command class.
        /// </summary>
        /// <param name="action">           The action.</param>
        /// <param name="rollBackAction">   The roll back action.</param>
        public Command(Action action, Action rollBackAction)
        {
            // A null rollback action means the command leaves nothing to undo.
            Action = action;
            RollbackAction = rollBackAction;
        }
    }
}
