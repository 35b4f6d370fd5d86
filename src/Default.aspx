<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="_Default" %>
<html><head><title>Harbor Point Marina</title></head><body>
<h1>Harbor Point Marina</h1>
<p>Welcome to Harbor Point Marina, Puerto Rico.</p>
<ul>
<li><a href="about_us.aspx">About Us</a></li>
<li><a href="dry_stack.aspx">Dry Stack</a></li>
<li><a href="facilities.aspx">Facilities</a></li>
<li><a href="future_plan.aspx">Future Plans</a></li>
<li><a href="attractions.aspx">Attractions</a></li>
<li><a href="location.aspx">Location</a></li>
<li><a href="service_directory.aspx">Service Directory</a></li>
<li><a href="classified_listings_TEST.aspx">Classifieds</a></li>
<li><a href="classified_listings.aspx">All Classifieds</a></li>
<li><a href="Contact.aspx">Contact Us</a></li>
<li><a href="Boatyard/index.aspx">Boatyard</a></li>
<li><a href="Boatyard/events.aspx">Boatyard Events</a></li>
<li><a href="Boatyard/slips.aspx">Slips</a></li>
<li><a href="Boatyard/NewsAndEvents.aspx">News and Events</a></li>
<li><a href="Boatyard/request_form.aspx">Request Form</a></li>
<li><a href="faq.aspx">F.A.Q.</a></li>
<li><a href="mega_yachts.aspx">Mega Yachts</a></li>
<li><a href="hurricane_season.aspx">Hurricane Season</a></li>
</ul>
</body></html>
