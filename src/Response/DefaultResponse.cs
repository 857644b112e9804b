/*
 * Response with only the shared status and cause fields.
 */
namespace RenneVik.Earthwork.Gps51.Response;

public class DefaultResponse : BaseResponse
{
    
}
