/// <summary>
/// Codes are not contiguous: they jump from 7 to 14 and from 15 to 2000. They cannot serve as array
/// indexes or be walked as a range. Zero is success, and the block from 2000 covers write and key
/// errors.
/// </summary>
public enum GP_AppStateStatusCodes {

	/**
	 * Status code indicating successful completion of the operation.
	 */
	STATUS_OK = 0,

	/**
	 * Status code indicating an internal error in Google Play Services.
	 */
	STATUS_INTERNAL_ERROR = 1,

	/**
	 * Status code indicating that the client is using a stale state token.
	 */
	STATUS_CLIENT_RECONNECT_REQUIRED = 2,

	/**
	 * Status code indicating that a network error occurred while access
	 * App State and stale data was returned.
	 */
	STATUS_NETWORK_ERROR_STALE_DATA = 3,

	/**
	 * Status code indicating that a network error occurred while access
	 * App State and no data was returned.
	 */
	STATUS_NETWORK_ERROR_NO_DATA = 4,

	/**
	 * Status code indicating that a network error occurred while access
	 * App State but operation is deferred and will succeed later.
	 */

	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,

	/**
	 * Status code indicating that the operation failed because of a network error.
	 */
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,

	/**
	 * Status code indicating that the client is attempting an operation
	 * that the server thinks is illegal.
	 */
	STATUS_DEVELOPER_ERROR = 7,

	/**
	 * Status code indicating that an in-progress operation was interrupted.
	 */
	STATUS_INTERRUPTED = 14,

	/**
	 * Status code indicating an operation timeout.
	 */
	STATUS_TIMEOUT = 15,

	/**
	 * Status code indicating that an update or conflict resolution was made
	 * with a version that was not the most recent.
	 */
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,

	/**
	 * Status code indicating that the value written exceeded the size limit.
	 */
	STATUS_WRITE_SIZE_EXCEEDED = 2001,

	/**
	 * Status code indicating that the client specified a non-existant key.
	 */
	STATUS_STATE_KEY_NOT_FOUND = 2002,

	/**
	 * Status code indicating that the client tried to store more keys
	 * than the maximum number of allowed keys.
	 */
	STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003,

}
