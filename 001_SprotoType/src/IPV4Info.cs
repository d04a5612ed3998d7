/*
 * Holds a set of public string fields, from status and country through isp, org and query, and has
 * no logic of its own.
 */
using System;
using BestHTTP;
using UnityEngine;


public class IPV4Info
{
    public String status;
    public String country;
    public String countryCode;
    public String region;
    public String regionName;
    public String city;
    public String zip;
    public String timezone;
    public String isp;
    public String org;
    public String query;
}
