/*
 * Defines TorroZoMailMessageException, which extends TorroZoException with an error code and an
 * error name. It also defines four subclasses for a message that no longer exists, corrupted
 * courier data, refused delivery to an internal host and an unauthorized sender domain. Each class
 * offers the same six overload shapes: with or without message text, with or without an inner
 * exception, and with or without an explicit code and name. Overloads that take no code fall back
 * to 1001 and "GENERAL", so callers tell the subclasses apart by type unless they pass their own
 * codes.
 */
using System;

namespace TorroZo.Common.Messaging
{
    /// <summary>
    /// Base for the mail message errors; catching it also catches all four subclasses below.
    /// </summary>
    public class TorroZoMailMessageException : TorroZoException
    {
        /// <summary>
        /// A bare new TorroZoMailMessageException() binds here, since C# prefers the overload that
        /// needs no optional argument filled in over the bool overload below.
        /// </summary>
        public TorroZoMailMessageException() : base(false)
        {
            TorroZoErrorCode = 1001;
            TorroZoErrorName = "GENERAL";
        }
        /// <summary>
        /// Picked when a bool is passed positionally; it sets the same default code 1001 and name
        /// GENERAL.
        /// </summary>
        public TorroZoMailMessageException(bool createlog = false) : base(false)
        {
            TorroZoErrorCode = 1001;
            TorroZoErrorName = "GENERAL";
        }

        /// <summary>
        /// Caller-supplied code and name replace the defaults; no message text is handed to the
        /// base.
        /// </summary>
        public TorroZoMailMessageException(int errorCode, string errorName, bool createlog = false) : base(false)
        {  
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }

        /// <summary>
        /// The message text goes to the base constructor while the code and name keep their
        /// defaults.
        /// </summary>
        public TorroZoMailMessageException(string msg, bool createlog = false) : base(msg, false)
        {
            TorroZoErrorCode = 1001;
            TorroZoErrorName = "GENERAL";
        }

        public TorroZoMailMessageException(string msg, int errorCode, string errorName, bool createlog = false) : base(msg, false)
        {  
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }

        /// <summary>
        /// Passes the inner exception to the base constructor so the original failure stays
        /// reachable from this one.
        /// </summary>
        public TorroZoMailMessageException(string msg, Exception innerException, bool createlog = false) : base(msg, innerException, false)
        {
            TorroZoErrorCode = 1001;
            TorroZoErrorName = "GENERAL";
        }

        /// <summary>
        /// Full form taking a message, an inner exception and a caller-chosen code and name.
        /// </summary>
        public TorroZoMailMessageException(string msg, Exception innerException, int errorCode, string errorName, bool createlog = false) : base(msg, innerException, false)
        {
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }

    }

    /// <summary>
    /// Each overload forwards to the matching base overload, so without an explicit code this type
    /// also reports 1001 and GENERAL.
    /// </summary>
    public class TorroZoMailMessageNoLongerExistException : TorroZoMailMessageException
    {
        public TorroZoMailMessageNoLongerExistException(bool createlog = false) : base(createlog)
        {
        }
        
        public TorroZoMailMessageNoLongerExistException(int errorCode, string errorName, bool createlog = false) : base(errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageNoLongerExistException(string msg, bool createlog = false) : base(msg, createlog)
        {
        }

        public TorroZoMailMessageNoLongerExistException(string msg, int errorCode, string errorName, bool createlog = false) : base(msg, errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageNoLongerExistException(string msg, Exception innerException, bool createlog = false) : base(msg, innerException, false)
        {
        }

        /// <summary>
        /// The base overload used here sets 1001 and GENERAL first, so the code and name are
        /// assigned afterwards and the caller's values are the ones kept.
        /// </summary>
        public TorroZoMailMessageNoLongerExistException(string msg, Exception innerException, int errorCode, string errorName, bool createlog = false) : base(msg, innerException, false)
        {
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }
    }

    /// <summary>
    /// Has the same overload set as the other subclasses; only the type differs.
    /// </summary>
    public class TorroZoMailMessageCourierCorruptedDataException : TorroZoMailMessageException
    {
        public TorroZoMailMessageCourierCorruptedDataException(bool createlog = false) : base(createlog)
        {
        }
        
        public TorroZoMailMessageCourierCorruptedDataException(int errorCode, string errorName, bool createlog = false) : base(errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageCourierCorruptedDataException(string msg, bool createlog = false) : base(msg, createlog)
        {
        }

        public TorroZoMailMessageCourierCorruptedDataException(string msg, int errorCode, string errorName, bool createlog = false) : base(msg, errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageCourierCorruptedDataException(string msg, Exception innerException, bool createlog = false) : base(msg, innerException, false)
        {
        }

        /// <summary>
        /// As in the other full forms, the code and name are assigned after the base has set 1001
        /// and GENERAL.
        /// </summary>
        public TorroZoMailMessageCourierCorruptedDataException(string msg, Exception innerException, int errorCode, string errorName, bool createlog = false) : base(msg, innerException, false)
        {
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }
    }


    /// <summary>
    /// Follows the same overload pattern; the type is what distinguishes this failure from the
    /// others.
    /// </summary>
    public class TorroZoMailMessageCannotDeliverToInternalHostException : TorroZoMailMessageException
    {
        public TorroZoMailMessageCannotDeliverToInternalHostException(bool createlog = false) : base(createlog)
        {
        }
        
        public TorroZoMailMessageCannotDeliverToInternalHostException(int errorCode, string errorName, bool createlog = false) : base(errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageCannotDeliverToInternalHostException(string msg, bool createlog = false) : base(msg, createlog)
        {
        }

        public TorroZoMailMessageCannotDeliverToInternalHostException(string msg, int errorCode, string errorName, bool createlog = false) : base(msg, errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageCannotDeliverToInternalHostException(string msg, Exception innerException, bool createlog = false) : base(msg, innerException, false)
        {
        }

        public TorroZoMailMessageCannotDeliverToInternalHostException(string msg, Exception innerException, int errorCode, string errorName, bool createlog = false) : base(msg, innerException, false)
        {
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }
    }

    /// <summary>
    /// The last subclass, with the same six overloads; its default code is again 1001.
    /// </summary>
    public class TorroZoMailMessageUnauthorizedSenderDomainException : TorroZoMailMessageException
    {
        public TorroZoMailMessageUnauthorizedSenderDomainException(bool createlog = false) : base(createlog)
        {
        }
        
        public TorroZoMailMessageUnauthorizedSenderDomainException(int errorCode, string errorName, bool createlog = false) : base(errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageUnauthorizedSenderDomainException(string msg, bool createlog = false) : base(msg, createlog)
        {
        }

        public TorroZoMailMessageUnauthorizedSenderDomainException(string msg, int errorCode, string errorName, bool createlog = false) : base(msg, errorCode, errorName, createlog)
        {
        }

        public TorroZoMailMessageUnauthorizedSenderDomainException(string msg, Exception innerException, bool createlog = false) : base(msg, innerException, false)
        {
        }

        public TorroZoMailMessageUnauthorizedSenderDomainException(string msg, Exception innerException, int errorCode, string errorName, bool createlog = false) : base(msg, innerException, false)
        {
            TorroZoErrorCode = errorCode;
            TorroZoErrorName = errorName;
        }
    }

}
