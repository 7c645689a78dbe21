/*
 * Room update status codes with explicit values listed out of numeric order, so integer casts
 * match by value, not position.
 */
namespace Prime31
{
    public enum GPGRoomUpdateStatus
    {
        STATUS_OK = 0,
        STATUS_CLIENT_RECONNECT_REQUIRED = 2,
        STATUS_REAL_TIME_CONNECTION_FAILED = 0x1B58,
        STATUS_MULTIPLAYER_DISABLED = 0x1773,
        STATUS_INTERNAL_ERROR = 1,
        STATUS_IOS_DOESNT_HAVE_THIS = 0x29A
    }
}
