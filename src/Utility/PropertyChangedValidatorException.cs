using System;
using System.Runtime.Serialization;

namespace Ralsatra.ApplicationFramework.TestSupport.Utility
{
    /// <summary>
    /// PropertyChanged validation failure exception.
    /// </summary>
    [Serializable]
    public class PropertyChangedValidatorException : Exception
    {
        #region ##### Constructors #####

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedValidatorException"/> class.
        /// </summary>
        public PropertyChangedValidatorException()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedValidatorException"/> class.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected PropertyChangedValidatorException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedValidatorException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PropertyChangedValidatorException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedValidatorException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PropertyChangedValidatorException(string message, Exception innerException)
            : base(message, innerException)
        { }

        #endregion
    }
}
