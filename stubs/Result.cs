// Stand-in for the Welririx framework: the outcome of an operation, failed once it holds a message.
namespace Welririx.Core
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// The outcome of an operation: successful while it holds no failure message.
    /// </summary>
    public class Result
    {
        #region Private Fields
        private readonly List<string> m_lstMessages = new List<string>();
        #endregion Private Fields

        #region Constructors
        private Result()
        {
        }

        /// <summary>
        /// A failed result raised by p_objSource.
        /// </summary>
        public Result(object p_objSource, long p_lCode, ResultSeverity p_severity, string p_sMessage)
        {
            m_lstMessages.Add(p_severity + " " + p_lCode + " in " + p_objSource.GetType().Name + ": " + p_sMessage);
        }
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets a new successful result.
        /// </summary>
        public static Result Success
        {
            get { return new Result(); }
        }

        /// <summary>
        /// Gets whether no failure was joined in.
        /// </summary>
        public bool IsSuccess
        {
            get { return m_lstMessages.Count == 0; }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Joins two results: the join fails when either does.
        /// </summary>
        public static Result operator +(Result p_objLeft, Result p_objRight)
        {
            Result result = new Result();
            result.m_lstMessages.AddRange(p_objLeft.m_lstMessages);
            result.m_lstMessages.AddRange(p_objRight.m_lstMessages);
            return result;
        }

        /// <summary>
        /// Gives the failure messages, one a line.
        /// </summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, m_lstMessages);
        }
        #endregion Public Methods
    }
}
