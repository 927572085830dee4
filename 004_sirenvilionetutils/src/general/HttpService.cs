/*
 * Wraps one HttpClient whose lifetime the caller drives: Open builds it from the options,
 * ExecuteRequest sends through it, and Close disposes it. ExecuteRequest copies the request's
 * headers onto the client's default headers. It then dispatches on the method enum to a sender
 * that wraps the body as plain text, JSON or the given multipart content, and turns the reply into
 * an HttpResponseModel. Because headers live on the shared client, they carry over between
 * requests until they are replaced or cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace si.renvilio.net.utils.general {
	public class HttpService {
		private readonly HttpOptionsModel options;
		/// <summary>
		/// Null until Open and after Close; ExecuteRequest returns null while it is null.
		/// </summary>
		private HttpClient client = null;

		public HttpService(HttpOptionsModel options) {
			this.options = options;
		}

		/// <summary>
		/// Calling Open again keeps the existing client, including its handler settings and
		/// timeout, and only clears default headers. The TLS setting is reapplied on every call.
		/// </summary>
		public void Open() {
			if (client != null) {
				this.Reset();
			} else {
				var handler = new HttpClientHandler() {
					UseProxy = options.useProxyServer,
					UseCookies = options.useCookies,
					UseDefaultCredentials = options.useDefaultCredentials
				};
				client = new HttpClient(handler);
				client.Timeout = options.timeout;
			}
			// ServicePointManager.SecurityProtocol is a process-wide static, so the chosen
			// protocols apply beyond this instance.
			ServicePointManager.SecurityProtocol = options.sslProtocols;
		}

		public void Close() {
			if (client != null)
				client.Dispose();
			client = null;
		}

		/// <summary>
		/// Clears headers left by earlier requests; does nothing before Open.
		/// </summary>
		public void Reset() {
			if(client != null) {
				client.DefaultRequestHeaders.Clear();
			}
		}

		/// <summary>
		/// Returns null when Open has not been called or when the method value matches no case.
		/// Network errors propagate as exceptions, since nothing here catches them.
		/// </summary>
		public async Task<HttpResponseModel> ExecuteRequest(HttpRequestModel request) {
			if (client == null) {
				return null;
			}
			this.httpSetRequestHeaders(request);

			HttpResponseModel response = null;
			switch (request.method) {
				case HttpMethodEnum.DELETE:
					response = await this.executeDelete(request);
					break;
				case HttpMethodEnum.GET:
					response = await this.executeGet(request);
					break;
				case HttpMethodEnum.POSTTEXT:
					response = await this.executePostText(request);
					break;
				case HttpMethodEnum.POSTJSON:
					response = await this.executePostJson(request);
					break;
				case HttpMethodEnum.POSTMULTIPART:
					response = await this.executePostMultipart(request);
					break;
				case HttpMethodEnum.PUTTEXT:
					response = await this.executePutText(request);
					break;
				case HttpMethodEnum.PUTJSON:
					response = await this.executePutJson(request);
					break;
				case HttpMethodEnum.PUTMULTIPART:
					response = await this.executePutMultipart(request);
					break;
			}
			return response;
		}

		/// <summary>
		/// Joins escaped key=value pairs with '&amp;' and drops the trailing '&amp;'. Example:
		/// {a:"1", "b c":"x&amp;y"} gives "a=1&amp;b%20c=x%26y", and an empty dictionary gives "".
		/// A null value makes Uri.EscapeDataString throw.
		/// </summary>
		public static string GenerateQueryString(Dictionary<string, string> parameters) {
			string queryString = "";
			foreach (KeyValuePair<string, string> parameter in parameters) {
				queryString += String.Format("{0}={1}&", Uri.EscapeDataString(parameter.Key), Uri.EscapeDataString(parameter.Value));
			}
			return queryString.TrimEnd(new char[] { '&' });
		}

		private async Task<HttpResponseModel> executeDelete(HttpRequestModel request) {
			var httpResponse = await client.DeleteAsync(request.url);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executeGet(HttpRequestModel request) {
			var httpResponse = await client.GetAsync(request.url);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executePostText(HttpRequestModel request) {
			HttpContent httpContent = new StringContent(request.bodyString, Encoding.UTF8, "text/plain");
			var httpResponse = await client.PostAsync(request.url, httpContent);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executePostJson(HttpRequestModel request) {
			HttpContent httpContent = new StringContent(request.bodyString, Encoding.UTF8, "application/json");
			var httpResponse = await client.PostAsync(request.url, httpContent);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executePostMultipart(HttpRequestModel request) {
			// bodyString is ignored here; the caller must build the multipart content.
			var httpResponse = await client.PostAsync(request.url, request.bodyMultipart);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executePutText(HttpRequestModel request) {
			HttpContent httpContent = new StringContent(request.bodyString, Encoding.UTF8, "text/plain");
			var httpResponse = await client.PutAsync(request.url, httpContent);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executePutJson(HttpRequestModel request) {
			HttpContent httpContent = new StringContent(request.bodyString, Encoding.UTF8, "application/json");
			var httpResponse = await client.PutAsync(request.url, httpContent);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		private async Task<HttpResponseModel> executePutMultipart(HttpRequestModel request) {
			var httpResponse = await client.PutAsync(request.url, request.bodyMultipart);
			var response = await this.httpBuildResponseAsync(request, httpResponse);
			return response;
		}

		/// <summary>
		/// Copies the request's url, method and header dictionary (the same instance) into the
		/// result, then adds status, headers and body.
		/// </summary>
		private async Task<HttpResponseModel> httpBuildResponseAsync(HttpRequestModel request, HttpResponseMessage httpResponse) {
			var response = new HttpResponseModel();
			response.url = request.url;
			response.method = request.method;
			response.requestHeaders = request.requestHeaders;
			// Only HttpResponseMessage.Headers are collected; content headers such as Content-Type
			// sit on Content.Headers. responseHeaders stays null when there are none, and a
			// repeated name appends its values to the existing list.
			foreach (var header in httpResponse.Headers) {
				if (response.responseHeaders == null) {
					response.responseHeaders = new Dictionary<string, List<string>>();
				}
				if (!response.responseHeaders.ContainsKey(header.Key)) {
					response.responseHeaders.Add(header.Key, header.Value.ToList());
				} else {
					response.responseHeaders[header.Key].AddRange(header.Value.ToList());
				}
			}
			response.statusCode = httpResponse.StatusCode;
			response.statusLine = httpResponse.ReasonPhrase;
			response.success = httpResponse.IsSuccessStatusCode;
			// Both reads may be requested: the default send completion buffers the body, so the
			// second read sees the same bytes.
			if (request.readAsString) {
				response.contentString = await httpResponse.Content.ReadAsStringAsync();
			}
			if (request.readAsByteArray) {
				response.contentByteArray = await httpResponse.Content.ReadAsByteArrayAsync();
			}
			return response;
		}

		/// <summary>
		/// Only a non-null header dictionary clears and replaces the defaults; with null, headers
		/// from the previous request stay. Several values become one comma-joined value, e.g.
		/// Accept [a, b] becomes "a,b". A content header name such as Content-Type makes Add throw.
		/// </summary>
		private void httpSetRequestHeaders(HttpRequestModel request) {
			if (request.requestHeaders != null) {
				client.DefaultRequestHeaders.Clear();
				foreach (var header in request.requestHeaders) {
					client.DefaultRequestHeaders.Add(header.Key, String.Join(",", header.Value));
				}
			}
		}
	}
}
