/*
 * Calls BentralService against the WebStandIn server with a fixed API key. The tests check
 * property, unit and reservation reads, and reservation insert, update and delete. They also check
 * the error codes for an overlap, a body that is not JSON, a missing reservation and a wrong key.
 * Each result is cast to the concrete response type of its call. Every insert falls in its own
 * month (August, September, October or November 2027), so reservations on unit 201 from different
 * tests on the shared server do not collide.
 */
using System.Linq;
using si.renvilio.net.utils.bentral;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    public class BentralTests : IClassFixture<WebStandIn>
    {
        readonly BentralService bentral;

        public BentralTests(WebStandIn standIn)
        {
            // apiUrl ends in /v1/, which the not-JSON test rewrites to reach another route on the
            // same server.
            bentral = new BentralService { apiUrl = standIn.Url + "/v1/", apiKey = "bentral-test-key" };
        }

        /// <summary>
        /// Builds a save request for property 12 with one unit, 2 persons and amount 150, on unit
        /// 201 unless another is given.
        /// </summary>
        BentralReservationSave Save(string from, string to, string unit = "201") =>
            new BentralReservationSave { propertyId = "12", arrival = from, departure = to, currency = "EUR",
                units = { new BentralReservationSaveUnit { id = unit, person = 2, amount = 150 } } };

        [Fact]
        public void PropertyListGetListsEveryProperty()
        {
            var list = (BentralPropertyListResponse)bentral.PropertyListGet();
            Assert.True(list.isSuccess);
            Assert.Equal(new[] { "11:Vila Lipa", "12:Hisa Bor" }, list.list.Select(p => p.id + ":" + p.name));
        }

        [Fact]
        public void PropertyDetailGetAsksForTheIncludedFields()
        {
            var request = new BentralPropertyDetailRequest { propertyId = "11", includeImages = false, includeContact = true };
            var detail = (BentralPropertyDetailResponse)bentral.PropertyDetailGet(request);
            Assert.True(detail.isSuccess);
            Assert.Equal("Bled", detail.data.city);
            Assert.Equal(46.3683, detail.data.coordinates.lat);
            Assert.Equal("Ana Novak", detail.data.contact.Single().name);
            // includeImages false leaves images empty, while includeContact true returns the
            // contact list.
            Assert.Empty(detail.data.images);
        }

        [Fact]
        public void PropertyUnitListGetListsTheUnitsOfAProperty()
        {
            var units = (BentralPropertyUnitListResponse)bentral.PropertyUnitListGet(new BentralPropertyUnitListRequest { propertyId = "11" });
            Assert.Equal(new[] { "Apartma Jezero", "Soba Gozd" }, units.list.Select(u => u.unofficialName));
            Assert.Equal(0, units.list[0].size);
        }

        [Fact]
        public void PropertyUnitDetailGetShowsBookedDays()
        {
            var request = new BentralPropertyUnitDetailRequest { propertyId = "11", unitId = "101", includeAvailability = true };
            var unit = ((BentralPropertyUnitDetailResponse)bentral.PropertyUnitDetailGet(request)).data;
            Assert.Equal("available", unit.availability.Single(a => a.date == "2027-07-01").status);
            Assert.Equal("booked", unit.availability.Single(a => a.date == "2027-07-02").status);
            // The first availability day's first rate has 120 as its second price.
            Assert.Equal(120m, unit.availability[0].rates[0].prices[1].amount);
        }

        [Fact]
        public void ReservationListGetFiltersByDates()
        {
            var request = new BentralReservationListRequest { from = "2027-07-01", to = "2027-07-31", status = "confirmed" };
            var list = ((BentralReservationListResponse)bentral.ReservationListGet(request)).data;
            Assert.Equal(1, list.size);
            Assert.Equal("Vila Lipa", list.data.Single().property.name);
            // List entries come back without a guest, while ReservationDetailGet for 1001 returns
            // one.
            Assert.Null(list.data[0].guest);
        }

        [Fact]
        public void ReservationDetailGetReturnsTheReservation()
        {
            var detail = ((BentralReservationDetailResponse)bentral.ReservationDetailGet("1001")).data;
            Assert.Equal("Janez Kranjski", detail.guest.name);
            Assert.Equal("Apartma Jezero", detail.units.Single().name);
            Assert.Equal(180m, detail.units[0].amount);
        }

        [Fact]
        public void ReservationInsertKeepsTheReservationAndRefusesAnOverlap()
        {
            var saved = (BentralReservationSaveResponse)bentral.ReservationInsert(Save("2027-08-01", "2027-08-04"));
            Assert.True(saved.isSuccess);
            var detail = ((BentralReservationDetailResponse)bentral.ReservationDetailGet(saved.reservationId.Single())).data;
            // The reservation is read back by the id the insert returned.
            Assert.Equal("Hisa", detail.units.Single().name);

            // The first stay runs from 2027-08-01 to 2027-08-04 and the second from 2027-08-03 to
            // 2027-08-05, so 08-03 is taken. The error names unit 201 and that first taken day.
            var overlap = (BentralReservationSaveResponse)bentral.ReservationInsert(Save("2027-08-03", "2027-08-05"));
            Assert.False(overlap.isSuccess);
            Assert.Equal("UnprocessableEntity", overlap.errorCode);
            Assert.Equal("Unit 201 is not available on 2027-08-03", overlap.errorContent);
        }

        [Fact]
        public void ReservationInsertReportsAnErrorBodyThatIsNotJson()
        {
            // The rewritten route answers NotFound. errorCode still comes from the status, and
            // errorContent stays null.
            bentral.apiUrl = bentral.apiUrl.Replace("/v1/", "/eStoritveRest/EStoritveRest/");
            var saved = (BentralReservationSaveResponse)bentral.ReservationInsert(Save("2027-11-01", "2027-11-03"));
            Assert.Equal("NotFound", saved.errorCode);
            Assert.Null(saved.errorContent);
        }

        [Fact]
        public void ReservationUpdateChangesTheReservation()
        {
            string id = ((BentralReservationSaveResponse)bentral.ReservationInsert(Save("2027-09-01", "2027-09-03"))).reservationId[0];
            var change = Save("2027-09-02", "2027-09-06");
            // The update changes both dates and the status, and the detail read back must show all
            // three.
            change.status = "canceled";
            Assert.True(bentral.ReservationUpdate(id, change).isSuccess);
            var detail = ((BentralReservationDetailResponse)bentral.ReservationDetailGet(id)).data;
            Assert.Equal("canceled|2027-09-02|2027-09-06", detail.status + "|" + detail.arrival + "|" + detail.departure);
        }

        [Fact]
        public void ReservationDeleteRemovesTheReservation()
        {
            string id = ((BentralReservationSaveResponse)bentral.ReservationInsert(Save("2027-10-01", "2027-10-03"))).reservationId[0];
            Assert.True(((BentralReservationDeleteResponse)bentral.ReservationDelete(id)).isDeleted);
            var gone = (BentralReservationDetailResponse)bentral.ReservationDetailGet(id);
            Assert.False(gone.isSuccess);
            Assert.Equal("NotFound", gone.errorCode);
            // Deleting the same id a second time reports NotFound instead of isDeleted.
            Assert.Equal("NotFound", ((BentralReservationDeleteResponse)bentral.ReservationDelete(id)).errorCode);
        }

        [Fact]
        public void AWrongApiKeyIsRefused()
        {
            // A wrong key gives isSuccess false with Unauthorized as errorCode instead of an
            // exception.
            bentral.apiKey = "wrong";
            var list = (BentralPropertyListResponse)bentral.PropertyListGet();
            Assert.False(list.isSuccess);
            Assert.Equal("Unauthorized", list.errorCode);
        }
    }
}
