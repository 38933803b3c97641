using System;
using System.Collections.Generic;

namespace TorvaDor.DriverCommon
{
    /// <summary>
    /// A queue of ordered Commands that are FIFO in nature,
    /// that are combined to do something complex on a sensor.
    /// </summary>
    public class CommandQueue
    {
        /// <summary>
        /// The rollback condition. It is checked after each command;
        /// when it returns true, the executed commands are rolled back.
        /// </summary>
        private readonly Func<bool> _rollbackCondition;

        /// <summary>
        /// The rollback actions of the commands executed so far, latest on top.
        /// </summary>
        private Stack<Action> _rollbackCommands;
        /// <summary>
        /// The queue of commands to execute.
        /// </summary>
        private Queue<Command> _queue;

        /// <summary>
        /// Initializes a new instance of the CommandQueue class.
        /// </summary>
        /// <param name="rollbackCondition">    The condition that triggers a rollback.</param>
        public CommandQueue(Func<bool> rollbackCondition)
        {
            // A null condition means Run never rolls back on its own.
            _rollbackCondition = rollbackCondition;
        }

        /// <summary>
        /// Enqueues the given command.
        /// </summary>
        /// <param name="command">  The command to add.</param>
        public void Enqueue(Command command)
        {
            Queue.Enqueue(command);
        }

        /// <summary>
        /// Gets the queue, creating it on first use.
        /// </summary>
        /// <value>
        /// The queue.
        /// </value>
        private Queue<Command> Queue
        {
            get
            {
                var queue = _queue;
                if (queue == null)
                {
                    queue = _queue = new Queue<Command>();
                }
                return queue;
            }
        }

        /// <summary>
        /// Gets the rollback commands, creating the stack on first use.
        /// </summary>
        /// <value>
        /// The rollback commands.
        /// </value>
        private Stack<Action> RollbackCommands
        {
            get
            {
                var rollbackCommands = _rollbackCommands;
                if (rollbackCommands == null)
                {
                    rollbackCommands = _rollbackCommands = new Stack<Action>();
                }
                return rollbackCommands;
            }
        }

        /// <summary>
        /// Serially runs the queued commands. After each command its rollback action, if any,
        /// is remembered, and the rollback condition is checked.
        /// </summary>
        /// <returns>
        /// true if all commands were run; false if the rollback condition was met
        /// and the executed commands were rolled back.
        /// </returns>
        public bool Run()
        {
            // Commands enqueued by a running command are also run, since the count is read again
            // each pass.
            while (Queue.Count != 0)
            {
                Command command = Queue.Dequeue();
                if (command.Action != null)
                {
                    // An exception here leaves the queue and the rollback stack as they are; no
                    // rollback runs automatically.
                    command.Action();
                }

                // The rollback is pushed before the condition is checked, so the command that
                // tripped the condition is undone too.
                if (command.RollbackAction != null)
                {
                    // push the Rollback method onto this stack.
                    RollbackCommands.Push(command.RollbackAction);
                }
                if (_rollbackCondition != null)
                {
                    if (_rollbackCondition())
                    {
                        // abort and roll back.
                        Rollback();
                        // False tells the caller that every remembered rollback ran and the
                        // remaining commands were dropped.
                        return false;
                    }
                }
            }
            // Rollback actions stay on the stack after success; a later Rollback call still undoes
            // them.
            return true;
        }

        /// <summary>
        /// Rolls the actions back.
        /// Executes the remembered rollback actions in reverse order and clears the remaining commands.
        /// </summary>
        public void Rollback()
        {
            // Popping runs rollbacks newest first; for commands A then B, B's rollback runs before
            // A's.
            while (RollbackCommands.Count != 0)	// rollbackstack
            {
                RollbackCommands.Pop().Invoke();
            }
            // If a rollback action throws, this line is not reached and the queued commands
            // remain.
            Queue.Clear(); // Always clear the actions queue upon exit here
        }
    }
}
