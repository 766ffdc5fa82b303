/*
 * Plain customer record returned by the ICustomer calls. Its timestamps are strings, and every
 * property stays null until set.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class Customer
    {
        public String cId { get; set; }
        public String customerId { get; set; }
        public String applicationId { get; set; }
        public String createdAt { get; set; }
        public String updatedAt { get; set; }
    }
}
