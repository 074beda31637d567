/*
 * Counters for a bulk host add: total, success, duplicate and failed, all starting at zero.
 */
using System.Xml.Serialization;


public  class pxeHostsBulkAddResult 
{

    public int duplicate;

    public int failed;

    public int success;

    public int total;

    public pxeHostsBulkAddResult() { }
}
