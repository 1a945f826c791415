/*
 * Integer codes shared with the COM client library: the delivery mode used for sent messages and
 * the error codes it reports. Values must match the native library, so renumbering any member
 * breaks interop.
 */
namespace JMSCOMCLIENTLib
{
    public enum JMSDeliveryMode
    {
        JMSCOM_DeliveryMode_NON_PERSISTENT = 1,
        JMSCOM_DeliveryMode_PERSISTENT = 2,
        /// <summary>
        /// Values from 0x66 up lie outside the standard pair 1 and 2, so checks for only those two
        /// miss them.
        /// </summary>
        JMSCOM_DeliveryMode_NON_PERSISTENT_ASYNC = 0x66,
        JMSCOM_DeliveryMode_NON_PERSISTENT_SYNC = 0x67,
        JMSCOM_DeliveryMode_DISCARDABLE = 0x68
    }

    public enum JMSExceptionCode
    {
        /// <summary>
        /// Every error code is negative, running from -1 down to -17.
        /// </summary>
        JMSCOM_ErrorCodes_ERROR = -1,
        JMSCOM_ErrorCodes_ERR_PRIVACY_FAILED = -2,
        JMSCOM_ErrorCodes_ERR_INTEGRITY_FAILED = -3,
        JMSCOM_ErrorCodes_ERR_NONREPUDIATION_FAILED = -4,
        JMSCOM_ErrorCodes_ERR_CONNECTION_DROPPED = -5,
        JMSCOM_ErrorCodes_ERR_PUBLISH_NOT_AUTHORIZED = -6,
        JMSCOM_ErrorCodes_ERR_SUBSCRIBE_NOT_AUTHORIZED = -7,
        JMSCOM_ErrorCodes_ERR_GUARANTEE_NOT_AUTHORIZED = -8,
        JMSCOM_ErrorCodes_ERR_WRONG_SUBJECT_ADDR = -9,
        JMSCOM_ErrorCodes_ERR_GENERAL_SECURITY_ERR = -10,
        JMSCOM_ErrorCodes_ERR_TXN_NOT_FOUND = -11,
        JMSCOM_ErrorCodes_ERR_TXN_ACCESS_VIOLATION = -12,
        JMSCOM_ErrorCodes_ERR_TXN_SEQUENCE_ERR = -13,
        JMSCOM_ErrorCodes_ERR_REQUEST_NOSUB_FOR_SUBJECT = -14,
        JMSCOM_ErrorCodes_ERR_MESSAGELISTENER_RUNTIME_EXCEPTION = -15,
        JMSCOM_ErrorCodes_ERR_FLOW_CONTROL_EXCEPTION = -16,
        JMSCOM_ErrorCodes_ERR_TOO_LARGE_FOR_QUEUE = -17
    }
}
