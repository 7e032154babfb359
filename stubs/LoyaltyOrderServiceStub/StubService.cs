using System;
using System.Collections.Generic;
using System.Linq;
using Mercury.LR.NETService;

// Stands in for the Loyalty Order Service, which cannot be had here: its ten operations
// on the loyalty members given at the start and the orders placed since, held in memory.

namespace LoyaltyOrderServiceStub {
	
	public class StubService : LoyaltyOrderService {
		
		readonly Dictionary<int, int> balances;
		readonly List<Order> orders = new List<Order>();
		
		public StubService(IDictionary<int, int> members) {
			balances = new Dictionary<int, int>(members);
		}
		
		/// <remarks>The order of that number, or null; numbers count from 1.</remarks>
		Order Find(int orderNumber) {
			return orderNumber >= 1 && orderNumber <= orders.Count ? orders[orderNumber - 1] : null;
		}
		
		public override string GetVersion() {
			return typeof(StubService).Assembly.GetName().Version.ToString();
		}
		
		public override IsServiceAliveResponse IsServiceAlive() {
			return new IsServiceAliveResponse { IsAlive = true, IsAliveSpecified = true };
		}
		
		public override IsServiceHealthyResponse IsServiceHealthy() {
			return new IsServiceHealthyResponse { IsHealthy = true, IsHealthySpecified = true };
		}
		
		public override PlaceOrderResponse PlaceOrder(PlaceOrderRequest request) {
			DraftOrder draft = request.Order;
			PlaceOrderResponse response = new PlaceOrderResponse { ResponseTypeSpecified = true };
			int balance;
			if (!balances.TryGetValue(draft.CustomerID, out balance)) {
				response.ResponseType = PlaceOrderResponseType.MemberDoesNotExist;
				return response;
			}
			int points = draft.OrderItems.Sum(i => i.ItemPoints * i.Quantity);
			if (points > balance) {
				response.ResponseType = PlaceOrderResponseType.InsufficientPoints;
				response.PointsInfo = new PointInfo { AvailableBalance = balance, AvailableBalanceSpecified = true };
				return response;
			}
			Order order = new Order {
				OrderNumber = orders.Count + 1, OrderNumberSpecified = true,
				OrderStatus = OrderStatusType.Created, OrderStatusSpecified = true,
				OrderDate = DateTime.Now, OrderDateSpecified = true,
				CustomerID = draft.CustomerID, CustomerIDSpecified = true,
				OrderItems = draft.OrderItems.Select(i => new OrderItem {
					ItemPoints = i.ItemPoints, ItemPointsSpecified = i.ItemPointsSpecified,
					OrderItemCategoryType = i.CategoryType, OrderItemCategoryTypeSpecified = i.CategoryTypeSpecified,
					OrderItemGuid = Guid.NewGuid().ToString(),
					Quantity = i.Quantity, QuantitySpecified = i.QuantitySpecified,
					RewardID = i.RewardID, RewardIDSpecified = i.RewardIDSpecified,
					SKU = i.SKU, SmallImageUrl = i.SmallImageUrl, Title = i.Title
				}).ToArray(),
				ShipmentInfo = draft.ShipmentInfo,
				TotalPoints = points, TotalPointsSpecified = true
			};
			orders.Add(order);
			balances[draft.CustomerID] = balance - points;
			response.ResponseType = PlaceOrderResponseType.Success;
			response.OrderNumber = order.OrderNumber;
			response.OrderNumberSpecified = true;
			response.PointsInfo = new PointInfo { AvailableBalance = balance - points, AvailableBalanceSpecified = true, Delta = -points, DeltaSpecified = true };
			response.OrderItemResults = order.OrderItems.Select(i => new OrderItemResult { OrderItem = i, ResultType = FulfillmentResultType.Success, ResultTypeSpecified = true }).ToArray();
			return response;
		}
		
		public override CancelOrderResponse CancelOrder(CancelOrderRequest request) {
			CancelOrderResponse response = new CancelOrderResponse { ResponseTypeSpecified = true };
			Order order = Find(request.OrderNumber);
			if (order == null) {
				response.ResponseType = CancelOrderResponseType.OrderNumberNotFound;
			} else if (order.OrderStatus != OrderStatusType.Created && order.OrderStatus != OrderStatusType.Pending) {
				response.ResponseType = CancelOrderResponseType.OrderCannotBeCancelled;
			} else {
				order.OrderStatus = OrderStatusType.Cancelled;
				order.CancelReason = request.CancelReason;
				order.CancelReasonSpecified = request.CancelReasonSpecified;
				balances[order.CustomerID] += order.TotalPoints;
				response.ResponseType = CancelOrderResponseType.Success;
				response.OrderNumber = order.OrderNumber;
				response.OrderNumberSpecified = true;
				response.OrderStatus = order.OrderStatus;
				response.OrderStatusSpecified = true;
				response.PointInfo = new PointInfo { AvailableBalance = balances[order.CustomerID], AvailableBalanceSpecified = true, Delta = order.TotalPoints, DeltaSpecified = true };
			}
			return response;
		}
		
		public override GetOrderDetailsResponse GetOrderDetails(GetOrderDetailsRequest request) {
			Order order = Find(request.OrderNumber);
			return new GetOrderDetailsResponse { Order = order, ResponseType = order == null ? GetOrderDetailsResponseType.OrderNumberNotFound : GetOrderDetailsResponseType.Success, ResponseTypeSpecified = true };
		}
		
		public override GetOrderDetailsBatchResponse GetOrderDetailsBatch(GetOrderDetailsBatchRequest request) {
			Order[] found = request.OrderNumbers.Select(Find).Where(o => o != null).ToArray();
			if (found.Length == 0) {
				return new GetOrderDetailsBatchResponse { ResponseType = GetOrderDetailsResponseType.OrderNumberNotFound, ResponseTypeSpecified = true };
			}
			return new GetOrderDetailsBatchResponse { Orders = found, ResponseType = GetOrderDetailsResponseType.Success, ResponseTypeSpecified = true };
		}
		
		public override SearchOrdersResponse SearchOrders(SearchOrdersRequest request) {
			return Search(request.CustomerId, request.OrderNumber, request.StartDate, request.EndDate, request.PageNumber, request.NumberOfItemsPerPage);
		}
		
		public override SearchAllOrdersResponse SearchAllOrders(SearchAllOrdersRequest request) {
			SearchOrdersResponse found = Search(request.CustomerId, request.OrderNumber, request.StartDate, request.EndDate, request.PageNumber, request.NumberOfItemsPerPage);
			return new SearchAllOrdersResponse {
				OrderList = found.OrderList,
				ResponseType = (SearchAllOrdersResponseType)Enum.Parse(typeof(SearchAllOrdersResponseType), found.ResponseType.ToString()), ResponseTypeSpecified = true,
				TotalNumberOfItems = found.TotalNumberOfItems, TotalNumberOfItemsSpecified = found.TotalNumberOfItemsSpecified
			};
		}
		
		/// <remarks>Each filter applies only when given; pages count from 1, and 0 items a page means all matches.</remarks>
		SearchOrdersResponse Search(int? customerId, int? orderNumber, DateTime? startDate, DateTime? endDate, int pageNumber, int numberOfItemsPerPage) {
			SearchOrdersResponse response = new SearchOrdersResponse { ResponseTypeSpecified = true };
			if (customerId.HasValue && !balances.ContainsKey(customerId.Value)) {
				response.ResponseType = SearchOrdersResponseType.CustomerIDNotFound;
				return response;
			}
			if (orderNumber.HasValue && Find(orderNumber.Value) == null) {
				response.ResponseType = SearchOrdersResponseType.OrderNumberNotFound;
				return response;
			}
			List<Order> matches = orders.FindAll(o => (customerId == null || o.CustomerID == customerId)
				&& (orderNumber == null || o.OrderNumber == orderNumber)
				&& (startDate == null || o.OrderDate >= startDate)
				&& (endDate == null || o.OrderDate <= endDate));
			response.TotalNumberOfItems = matches.Count;
			response.TotalNumberOfItemsSpecified = true;
			if (numberOfItemsPerPage == 0) {
				response.OrderList = matches.ToArray();
			} else if (pageNumber < 1 || (pageNumber - 1) * numberOfItemsPerPage >= Math.Max(matches.Count, 1)) {
				response.ResponseType = SearchOrdersResponseType.RequestedPageOutOfRange;
			} else {
				response.OrderList = matches.Skip((pageNumber - 1) * numberOfItemsPerPage).Take(numberOfItemsPerPage).ToArray();
			}
			return response;
		}
		
		public override UpdateOrderShipmentInfoResponse UpdateOrderShipmentInfo(UpdateOrderShipmentInfoRequest request) {
			UpdateOrderShipmentInfoResponse response = new UpdateOrderShipmentInfoResponse { ResponseTypeSpecified = true };
			Order order = Find(request.OrderNumber);
			if (order == null) {
				response.ResponseType = UpdateOrderShipmentInfoResponseType.OrderNumberNotFound;
			} else if (order.OrderStatus == OrderStatusType.Cancelled || order.OrderStatus == OrderStatusType.Returned) {
				response.ResponseType = UpdateOrderShipmentInfoResponseType.OrderCannotBeUpdated;
			} else {
				order.ShipmentInfo = request.ShipmentInfo;
				if (request.UpdateSource == UpdateSource.MMS_Shipped) {
					order.OrderStatus = OrderStatusType.Shipped;
				} else if (request.UpdateSource == UpdateSource.MMS_Pending) {
					order.OrderStatus = OrderStatusType.Pending;
				}
				response.ResponseType = UpdateOrderShipmentInfoResponseType.Success;
			}
			return response;
		}
	}
}
