using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using System.Xml.Serialization;
using Mercury.LR.NETService;
using Xunit;

namespace LoyaltyOrderService.Tests {
	
	/// <remarks>Each job through ServiceCall's call, against the stand-in started here on a free loopback port with members 1001 (1000 points) and 1002 (50).</remarks>
	public class JobTests : IDisposable {
		
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		/// <summary>
		/// The argument root is named request in this namespace, matching what Program.Call
		/// deserializes; 496 shows request is the element the proxy puts on the wire.
		/// </summary>
		static readonly XNamespace Contracts = "http://www.melrifen.com/services/csl/loyaltyprogram/contracts/2010/05";
		readonly string url;
		readonly HttpListener stub;
		
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own listener and
		/// in-memory state.
		/// </summary>
		public JobTests() {
			url = FreeLoopbackUrl();
			stub = LoyaltyOrderServiceStub.Program.Start(url, new Dictionary<int, int> { { 1001, 1000 }, { 1002, 50 } });
		}
		
		public void Dispose() {
			stub.Stop();
		}
		
		static string FreeLoopbackUrl() {
			// Port 0 lets the system pick a free port, which is released at once so HttpListener
			// can bind it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// HttpListener prefixes must end with a slash.
			return "http://127.0.0.1:" + port + "/LoyaltyOrderService/";
		}
		
		/// <remarks>Writes the request as its argument file would hold it, and calls the operation as ServiceCall's Main does.</remarks>
		static object Call(string url, string operation, object request = null) {
			// With no request, argument stays null and Program.Call invokes a parameterless
			// operation with an empty array.
			StringWriter argument = null;
			if (request != null) {
				argument = new StringWriter();
				new XmlSerializer(request.GetType(), new XmlRootAttribute("request") { Namespace = Contracts.NamespaceName }).Serialize(argument, request);
			}
			return ServiceCall.Program.Call(url, operation, argument == null ? null : new StringReader(argument.ToString()));
		}
		
		static PlaceOrderResponse Place(string url, int customerId, int itemPoints, int quantity) {
			// XmlSerializer writes a value-type member only when its Specified flag is true, so
			// without these flags the item's points and quantity would not be sent.
			DraftOrderItem item = new DraftOrderItem { ItemPoints = itemPoints, ItemPointsSpecified = true, Quantity = quantity, QuantitySpecified = true, SKU = "MUG-01" };
			return (PlaceOrderResponse)Call(url, "PlaceOrder", new PlaceOrderRequest { Order = new DraftOrder { CustomerID = customerId, CustomerIDSpecified = true, OrderItems = new DraftOrderItem[] { item } } });
		}
		
		CancelOrderResponse Cancel(int orderNumber) {
			return (CancelOrderResponse)Call(url, "CancelOrder", new CancelOrderRequest { OrderNumber = orderNumber, OrderNumberSpecified = true, CancelReason = CancelReasonType.CustomerCancelled, CancelReasonSpecified = true });
		}
		
		GetOrderDetailsResponse Details(int orderNumber) {
			return (GetOrderDetailsResponse)Call(url, "GetOrderDetails", new GetOrderDetailsRequest { OrderNumber = orderNumber, OrderNumberSpecified = true });
		}
		
		[Fact]
		public async Task RequestsGoOnTheWireAsTheProxyDescribesThem() {
			string wire = FreeLoopbackUrl();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(wire);
			listener.Start();
			List<string> actions = new List<string>();
			List<XElement> bodies = new List<XElement>();
			Task answering = Task.Run(() => {
				for (int i = 0; i < 2; i++) {
					HttpListenerContext context = listener.GetContext();
					actions.Add(context.Request.Headers["SOAPAction"]);
					bodies.Add(XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().Single());
					// A 500 with a text/xml type makes GetResponse throw a WebException, which
					// Program.Call answers by reading the fault and throwing SoapException.
					context.Response.StatusCode = 500;
					context.Response.ContentType = "text/xml";
					using (StreamWriter answer = new StreamWriter(context.Response.OutputStream)) {
						answer.Write("<s:Envelope xmlns:s='" + Soap.NamespaceName + "'><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>seen</faultstring></s:Fault></s:Body></s:Envelope>");
					}
				}
			});
			// 150 points times 2 makes 300; the fault's faultstring comes back as the exception's
			// Message.
			Assert.Equal("seen", Assert.Throws<SoapException>(() => Place(wire, 1001, 150, 2)).Message);
			// GetVersion takes no argument, so its wrapper element goes out empty, as checked
			// below.
			Assert.Throws<SoapException>(() => Call(wire, "GetVersion"));
			// Awaiting the answering task before reading actions and bodies ensures both requests
			// were recorded.
			await answering;
			listener.Stop();
			Assert.Equal("\"" + Contracts.NamespaceName + "/ILoyaltyOrderService/PlaceOrder\"", actions[0]);
			Assert.Equal(Contracts + "PlaceOrder", bodies[0].Name);
			// The order and its CustomerID sit in different namespaces, as the proxy's XML
			// attributes give them.
			XElement order = bodies[0].Element(Contracts + "request").Element((XNamespace)"http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2010/11" + "Order");
			Assert.Equal("1001", (string)order.Element((XNamespace)"http://www.melrifen.com/services/csl/loyaltyprogram/contracts/entities/2010/11" + "CustomerID"));
			Assert.Equal("\"http://www.melrifen.com/services/core/contracts/2010/05/IServiceBase/GetVersion\"", actions[1]);
			Assert.Equal((XNamespace)"http://www.melrifen.com/services/core/contracts/2010/05" + "GetVersion", bodies[1].Name);
			Assert.Empty(bodies[1].Nodes());
		}
		
		[Fact]
		public void ServiceStatus() {
			Assert.Equal(typeof(LoyaltyOrderServiceStub.StubService).Assembly.GetName().Version.ToString(), Call(url, "GetVersion"));
			Assert.True(((IsServiceAliveResponse)Call(url, "IsServiceAlive")).IsAlive);
			Assert.True(((IsServiceHealthyResponse)Call(url, "IsServiceHealthy")).IsHealthy);
		}
		
		[Fact]
		public void PlaceOrder() {
			PlaceOrderResponse placed = Place(url, 1001, 150, 2);
			Assert.Equal(PlaceOrderResponseType.Success, placed.ResponseType);
			Assert.Equal(1, placed.OrderNumber);
			Assert.Equal(700, placed.PointsInfo.AvailableBalance);
			Assert.Equal(-300, placed.PointsInfo.Delta);
			Assert.Equal("MUG-01", placed.OrderItemResults[0].OrderItem.SKU);
			Assert.NotNull(placed.OrderItemResults[0].OrderItem.OrderItemGuid);
		}
		
		[Fact]
		public void PlaceOrderRefused() {
			// 9999 is not a member. Member 1002 has 50 points, and 30 × 2 = 60 exceeds that, so
			// the order is refused and the balance stays 50.
			Assert.Equal(PlaceOrderResponseType.MemberDoesNotExist, Place(url, 9999, 10, 1).ResponseType);
			PlaceOrderResponse tooDear = Place(url, 1002, 30, 2);
			Assert.Equal(PlaceOrderResponseType.InsufficientPoints, tooDear.ResponseType);
			Assert.Equal(50, tooDear.PointsInfo.AvailableBalance);
			// Neither refused order was stored, so order 1 does not exist.
			Assert.Equal(GetOrderDetailsResponseType.OrderNumberNotFound, Details(1).ResponseType);
		}
		
		[Fact]
		public void PlaceOrderWithoutOrderIsAFault() {
			Assert.Throws<SoapException>(() => Call(url, "PlaceOrder", new PlaceOrderRequest()));
		}
		
		[Fact]
		public void CancelOrder() {
			// Placing the order leaves 600 points, and cancelling it gives back 400, restoring
			// 1000.
			Place(url, 1001, 400, 1);
			CancelOrderResponse cancelled = Cancel(1);
			Assert.Equal(CancelOrderResponseType.Success, cancelled.ResponseType);
			Assert.Equal(OrderStatusType.Cancelled, cancelled.OrderStatus);
			Assert.Equal(1000, cancelled.PointInfo.AvailableBalance);
			Assert.Equal(400, cancelled.PointInfo.Delta);
			Assert.Equal(CancelReasonType.CustomerCancelled, Details(1).Order.CancelReason);
			// The order is now Cancelled, which is neither Created nor Pending, so it cannot be
			// cancelled again; order 2 was never placed.
			Assert.Equal(CancelOrderResponseType.OrderCannotBeCancelled, Cancel(1).ResponseType);
			Assert.Equal(CancelOrderResponseType.OrderNumberNotFound, Cancel(2).ResponseType);
		}
		
		[Fact]
		public void OrderDetails() {
			// Order 1 totals 100 × 3 = 300 points.
			Place(url, 1001, 100, 3);
			Place(url, 1001, 50, 1);
			Order order = Details(1).Order;
			Assert.Equal(1001, order.CustomerID);
			Assert.Equal(OrderStatusType.Created, order.OrderStatus);
			Assert.Equal(300, order.TotalPoints);
			// Order 7 does not exist and is dropped, and the others come back in the order asked
			// for: 2, then 1.
			GetOrderDetailsBatchResponse batch = (GetOrderDetailsBatchResponse)Call(url, "GetOrderDetailsBatch", new GetOrderDetailsBatchRequest { OrderNumbers = new int[] { 2, 7, 1 } });
			Assert.Equal(GetOrderDetailsResponseType.Success, batch.ResponseType);
			Assert.Equal(new int[] { 2, 1 }, Array.ConvertAll(batch.Orders, o => o.OrderNumber));
			// When none of the numbers exists, the batch reports OrderNumberNotFound.
			batch = (GetOrderDetailsBatchResponse)Call(url, "GetOrderDetailsBatch", new GetOrderDetailsBatchRequest { OrderNumbers = new int[] { 7 } });
			Assert.Equal(GetOrderDetailsResponseType.OrderNumberNotFound, batch.ResponseType);
		}
		
		[Fact]
		public void SearchOrders() {
			// Orders 1, 3 and 4 belong to member 1001, and order 2 to member 1002.
			Place(url, 1001, 10, 1);
			Place(url, 1002, 10, 1);
			Place(url, 1001, 10, 1);
			Place(url, 1001, 10, 1);
			// Page 2 of size 2 skips 2 of the 3 matches, leaving only order 4.
			SearchOrdersResponse page = (SearchOrdersResponse)Call(url, "SearchOrders", new SearchOrdersRequest { CustomerId = 1001, CustomerIdSpecified = true, PageNumber = 2, PageNumberSpecified = true, NumberOfItemsPerPage = 2, NumberOfItemsPerPageSpecified = true });
			Assert.Equal(SearchOrdersResponseType.Success, page.ResponseType);
			Assert.Equal(3, page.TotalNumberOfItems);
			Assert.Equal(4, Assert.Single(page.OrderList).OrderNumber);
			// Page 2 of size 3 would start at match 3, but there are only 3 matches (indices 0 to
			// 2), so the page is out of range.
			page = (SearchOrdersResponse)Call(url, "SearchOrders", new SearchOrdersRequest { CustomerId = 1001, CustomerIdSpecified = true, PageNumber = 2, PageNumberSpecified = true, NumberOfItemsPerPage = 3, NumberOfItemsPerPageSpecified = true });
			Assert.Equal(SearchOrdersResponseType.RequestedPageOutOfRange, page.ResponseType);
			page = (SearchOrdersResponse)Call(url, "SearchOrders", new SearchOrdersRequest { CustomerId = 9999, CustomerIdSpecified = true });
			Assert.Equal(SearchOrdersResponseType.CustomerIDNotFound, page.ResponseType);
		}
		
		[Fact]
		public void SearchAllOrders() {
			Place(url, 1001, 10, 1);
			Place(url, 1002, 10, 1);
			// Both orders were placed within the last hour.
			SearchAllOrdersResponse all = (SearchAllOrdersResponse)Call(url, "SearchAllOrders", new SearchAllOrdersRequest { StartDate = DateTime.Now.AddHours(-1), StartDateSpecified = true });
			Assert.Equal(SearchAllOrdersResponseType.Success, all.ResponseType);
			Assert.Equal(2, all.OrderList.Length);
			all = (SearchAllOrdersResponse)Call(url, "SearchAllOrders", new SearchAllOrdersRequest { EndDate = DateTime.Now.AddHours(-1), EndDateSpecified = true });
			Assert.Empty(all.OrderList);
			// Only orders 1 and 2 exist.
			all = (SearchAllOrdersResponse)Call(url, "SearchAllOrders", new SearchAllOrdersRequest { OrderNumber = 3, OrderNumberSpecified = true });
			Assert.Equal(SearchAllOrdersResponseType.OrderNumberNotFound, all.ResponseType);
		}
		
		[Fact]
		public void UpdateOrderShipmentInfo() {
			Place(url, 1001, 10, 1);
			// The MMS_Shipped source sets the order to Shipped along with the new shipment info.
			UpdateOrderShipmentInfoRequest update = new UpdateOrderShipmentInfoRequest { OrderNumber = 1, OrderNumberSpecified = true, ShipmentInfo = new ShipmentInfo { Carrier = CarrierType.UPS, CarrierSpecified = true, TrackingNumber = "1Z999" }, UpdateSource = UpdateSource.MMS_Shipped, UpdateSourceSpecified = true };
			Assert.Equal(UpdateOrderShipmentInfoResponseType.Success, ((UpdateOrderShipmentInfoResponse)Call(url, "UpdateOrderShipmentInfo", update)).ResponseType);
			Order order = Details(1).Order;
			Assert.Equal(OrderStatusType.Shipped, order.OrderStatus);
			Assert.Equal(CarrierType.UPS, order.ShipmentInfo.Carrier);
			Assert.Equal("1Z999", order.ShipmentInfo.TrackingNumber);
			// Shipped is neither Created nor Pending, so the order can no longer be cancelled.
			Assert.Equal(CancelOrderResponseType.OrderCannotBeCancelled, Cancel(1).ResponseType);
		}
		
		[Fact]
		public void UpdateOrderShipmentInfoRefused() {
			Place(url, 1001, 10, 1);
			// A cancelled order refuses updates, and order 2 does not exist.
			Cancel(1);
			UpdateOrderShipmentInfoRequest update = new UpdateOrderShipmentInfoRequest { OrderNumber = 1, OrderNumberSpecified = true, UpdateSource = UpdateSource.MMS_Pending, UpdateSourceSpecified = true };
			Assert.Equal(UpdateOrderShipmentInfoResponseType.OrderCannotBeUpdated, ((UpdateOrderShipmentInfoResponse)Call(url, "UpdateOrderShipmentInfo", update)).ResponseType);
			update.OrderNumber = 2;
			Assert.Equal(UpdateOrderShipmentInfoResponseType.OrderNumberNotFound, ((UpdateOrderShipmentInfoResponse)Call(url, "UpdateOrderShipmentInfo", update)).ResponseType);
		}
	}
}
