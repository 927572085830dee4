/*
 * Sends DELETE, GET and JSON POST, PUT and PATCH requests through one lazily created HttpClient.
 * Each async method opens the client if needed and puts the auth and extra headers onto the
 * client's default headers. It then combines the base address with the path, sends, copies status,
 * headers and body into an HttpIOResponseEntity, and deserializes a successful string body into
 * TEntity. Any exception on that path, including timeouts and JSON errors, comes back as a
 * response with isException set. Each synchronous method blocks on its async twin, and headers
 * persist until overwritten or Reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using si.renvilio.net.utils.json;

namespace si.renvilio.net.utils.http {
	// https://docs.microsoft.com/en-us/azure/architecture/microservices/design/gateway
	// https://stackoverflow.com/questions/10355169/difference-between-patch-and-put-in-restful-web-services
	public class HttpIOClient {
		private readonly HttpIOClientOptions _options;
		/// <summary>
		/// Created by Open or on the first request and shared by all calls, so default headers set
		/// for one request remain for later ones.
		/// </summary>
		private HttpClient _client;

		public HttpIOClient(HttpIOClientOptions options) {
			this._options = options;
		}

		public bool Close() {
			_client?.Dispose();
			_client = null;
			return true;
		}

		/// <summary>
		/// Builds a new client from the options as they are now; later edits to the options object
		/// take effect only after the next Open.
		/// </summary>
		public bool Open() {
			HttpClientHandler handler = new HttpClientHandler() {
				UseProxy = _options.useProxyServer,
				UseCookies = _options.useCookies,
				UseDefaultCredentials = _options.useDefaultCredentials
			};
			_client = new HttpClient(handler);
			_client.Timeout = _options.timeout;

			return true;
		}

		//Cyle, Reset
		public bool Reset() {
			// Clears both the extra headers and the authorization; does nothing before Open.
			_client?.DefaultRequestHeaders.Clear();
			return true;
		}

		//Publics - HttpGet, HttpDelete, HttpPost, HttpPut, HttpPatch
		public HttpIOResponseEntity<TEntity> HttpDelete<TEntity>(HttpIORequest request) {
			// Running the async version on the thread pool means its continuations do not need the
			// caller's synchronization context, so blocking on Result does not wait on itself.
			// Exceptions are already turned into responses inside the async method.
			var result = Task.Run(() => HttpDeleteAsync<TEntity>(request)).Result;
			return result;
		}
		/// <summary>
		/// On a non-success status contentEntity stays default, but contentString still holds the
		/// body when readAsString is set.
		/// </summary>
		public async Task<HttpIOResponseEntity<TEntity>> HttpDeleteAsync<TEntity>(HttpIORequest request) {
			HttpIOResponseEntity<TEntity> response;
			try {
				if (_client == null) {
					Open();
				}
				httpSetAuthorization(request);
				httpSetRequestHeaders(request);
				var url = httpUrlCombine(_options.baseUrl, request.url);
				var httpResponse = await _client.DeleteAsync(url);
				response = await httpBuildResponseAsync<TEntity>(request, httpResponse);
				// Deserialization needs both a 2xx status and a string read; with jsonDeserialize
				// off, contentEntity stays default(TEntity).
				if (response != null && response.success == true) {
					if (request.readAsString == true && request.jsonDeserialize == true) {
						response.contentEntity = JsonService.DeserializeObject<TEntity>(response.contentString);
					}
				}
			} catch (Exception exception) {
				// statusCode keeps its BadRequest default and success stays false here, so check
				// isException before reading the status.
				response = new HttpIOResponseEntity<TEntity>() {
					isException = true,
					exception = exception
				};
			}
			return response;
		}
		public HttpIOResponseEntity<TEntity> HttpGet<TEntity>(HttpIORequest request) {
			var result = Task.Run(() => HttpGetAsync<TEntity>(request)).Result;
			return result;
		}
		public async Task<HttpIOResponseEntity<TEntity>> HttpGetAsync<TEntity>(HttpIORequest request) {
			HttpIOResponseEntity<TEntity> response;
			try {
				if (_client == null) {
					Open();
				}
				httpSetAuthorization(request);
				httpSetRequestHeaders(request);
				var url = httpUrlCombine(_options.baseUrl, request.url);
				var httpResponse = await _client.GetAsync(url);
				response = await httpBuildResponseAsync<TEntity>(request, httpResponse);
				if (response != null && response.success == true) {
					if (request.readAsString == true && request.jsonDeserialize == true) {
						response.contentEntity = JsonService.DeserializeObject<TEntity>(response.contentString);
					}
				}
			} catch (Exception exception) {
				response = new HttpIOResponseEntity<TEntity>() {
					isException = true,
					exception = exception
				};
			}
			return response;
		}

		public HttpIOResponseEntity<TEntity> HttpPostJson<TEntity>(HttpIORequest request) {
			var result = Task.Run(() => HttpPostJsonAsync<TEntity>(request)).Result;
			return result;
		}
		public async Task<HttpIOResponseEntity<TEntity>> HttpPostJsonAsync<TEntity>(HttpIORequest request) {
			HttpIOResponseEntity<TEntity> response;
			try {
				if (_client == null) {
					Open();
				}
				httpSetAuthorization(request);
				httpSetRequestHeaders(request);
				var url = httpUrlCombine(_options.baseUrl, request.url);
				HttpContent httpContent = null;
				// An empty or null body sends the POST with no content at all, so no Content-Type
				// goes out. PUT and PATCH below always send JSON content, empty if needed.
				if (!string.IsNullOrEmpty(request.body)) {
					httpContent = new StringContent(request.body, Encoding.UTF8, "application/json");
				}
				var httpResponse = await _client.PostAsync(url, httpContent);
				response = await httpBuildResponseAsync<TEntity>(request, httpResponse);
				if (response != null && response.success == true) {
					if (request.readAsString == true && request.jsonDeserialize == true) {
						response.contentEntity = JsonService.DeserializeObject<TEntity>(response.contentString);
					}
				}
			} catch (Exception exception) {
				response = new HttpIOResponseEntity<TEntity>() {
					isException = true,
					exception = exception
				};
			}
			return response;
		}
		public HttpIOResponseEntity<TEntity> HttpPutJson<TEntity>(HttpIORequest request) {
			var result = Task.Run(() => HttpPutJsonAsync<TEntity>(request)).Result;
			return result;
		}
		public async Task<HttpIOResponseEntity<TEntity>> HttpPutJsonAsync<TEntity>(HttpIORequest request) {
			HttpIOResponseEntity<TEntity> response;
			try {
				if (_client == null) {
					Open();
				}
				httpSetAuthorization(request);
				httpSetRequestHeaders(request);
				var url = httpUrlCombine(_options.baseUrl, request.url);
				var httpContent = new StringContent(request.body ?? string.Empty, Encoding.UTF8, "application/json");
				var httpResponse = await _client.PutAsync(url, httpContent);
				response = await httpBuildResponseAsync<TEntity>(request, httpResponse);
				if (response != null && response.success == true) {
					if (request.readAsString == true && request.jsonDeserialize == true) {
						response.contentEntity = JsonService.DeserializeObject<TEntity>(response.contentString);
					}
				}
			} catch (Exception exception) {
				response = new HttpIOResponseEntity<TEntity>() {
					isException = true,
					exception = exception
				};
			}
			return response;
		}
		public HttpIOResponseEntity<TEntity> HttpPatchJson<TEntity>(HttpIORequest request) {
			var result = Task.Run(() => HttpPatchJsonAsync<TEntity>(request)).Result;
			return result;
		}
		public async Task<HttpIOResponseEntity<TEntity>> HttpPatchJsonAsync<TEntity>(HttpIORequest request) {
			HttpIOResponseEntity<TEntity> response;
			try {
				if (_client == null) {
					Open();
				}
				httpSetAuthorization(request);
				httpSetRequestHeaders(request);
				var url = httpUrlCombine(_options.baseUrl, request.url);
				var httpContent = new StringContent(request.body ?? string.Empty, Encoding.UTF8, "application/json");
				// PATCH goes through SendAsync with a hand-built message. new Uri needs an
				// absolute URL: with an empty baseUrl and a relative path this throws
				// UriFormatException, which the catch returns as an exception response.
				var httpRequest = new HttpRequestMessage();
				httpRequest.Method = new HttpMethod("PATCH");
				httpRequest.RequestUri = new Uri(url);
				httpRequest.Content = httpContent;
				var httpResponse = await _client.SendAsync(httpRequest);
				response = await httpBuildResponseAsync<TEntity>(request, httpResponse);
				if (response != null && response.success == true) {
					if (request.readAsString == true && request.jsonDeserialize == true) {
						response.contentEntity = JsonService.DeserializeObject<TEntity>(response.contentString);
					}
				}
			} catch (Exception exception) {
				response = new HttpIOResponseEntity<TEntity>() {
					isException = true,
					exception = exception
				};
			}
			return response;
		}
		//Privates - httpSetAuthorization, httpSetRequestHeaders, httpBuildResponseAsync
		private void httpSetAuthorization(HttpIORequest request) {
			// Both scheme and token must be non-empty, e.g. "Bearer" and "abc" give
			// "Authorization: Bearer abc". Otherwise any Authorization header from an earlier
			// request is left in place.
			if (string.IsNullOrEmpty(request.authScheme) || string.IsNullOrEmpty(request.authToken)) {
				return;
			}
			_client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(request.authScheme, request.authToken);
		}
		private void httpSetRequestHeaders(HttpIORequest request) {
			if (request.headers == null) {
				return;
			}
			foreach (var header in request.headers) {
				// The request's value replaces the one left by an earlier request; multiple values
				// are joined with commas into one header.
				_client.DefaultRequestHeaders.Remove(header.Key);
				_client.DefaultRequestHeaders.Add(header.Key, string.Join(",", header.Value));
			}
		}
		/// <summary>
		/// Only HttpResponseMessage.Headers are gathered; content headers such as Content-Type are
		/// in Content.Headers. headers stays null when none are present, and a repeated name
		/// appends to its list.
		/// </summary>
		private async Task<HttpIOResponseEntity<TEntity>> httpBuildResponseAsync<TEntity>(HttpIORequest request, HttpResponseMessage httpResponseMessage) {
			var response = new HttpIOResponseEntity<TEntity>() {
				url = request.url,
				statusCode = httpResponseMessage.StatusCode,
				statusLine = httpResponseMessage.ReasonPhrase,
				success = httpResponseMessage.IsSuccessStatusCode,
			};
			foreach (var header in httpResponseMessage.Headers) {
				if (response.headers == null) {
					response.headers = new Dictionary<string, List<string>>();
				}
				if (response.headers.ContainsKey(header.Key)) {
					response.headers[header.Key].AddRange(header.Value.ToList<string>());
				} else {
					response.headers.Add(header.Key, header.Value.ToList<string>());
				}
			}
			// Both reads may run: the default send completion buffers the body, so the byte read
			// sees the same content.
			if (request.readAsString) {
				response.contentString = await httpResponseMessage.Content.ReadAsStringAsync();
			}
			if (request.readAsByteArray) {
				response.contentByteArray = await httpResponseMessage.Content.ReadAsByteArrayAsync();
			}
			return response;
		}
		//utils
		private static string httpUrlCombine(string urlBase, string urlPath) {
			// Slashes are trimmed from both ends of both parts so that exactly one joins them.
			// Example: base "base/" and path "/v1/items/" give "base/v1/items", and an empty path
			// gives "base". A path starting with "http" is used alone, ignoring the base.
			urlBase = urlBase.Trim(new char[] { '/' });
			urlPath = urlPath.Trim(new char[] { '/' });
			string url;
			if (urlPath.StartsWith("http")) {
				url = urlPath;
			} else if (!string.IsNullOrEmpty(urlPath)) {
				url = $"{urlBase}/{urlPath}";
			} else {
				url = $"{urlBase}";
			}
			return url;
		}
	}
}
