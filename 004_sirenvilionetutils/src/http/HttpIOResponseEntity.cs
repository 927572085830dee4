/*
 * Adds a typed entity, left default unless a successful string body is deserialized.
 */
namespace si.renvilio.net.utils.http {
	public class HttpIOResponseEntity<TEntity> : HttpIOResponse {
		public TEntity contentEntity { get; set; } = default(TEntity);
	}
}
