/*
 * Plain data holders with public get/set properties and no behaviour of their own: a keyword
 * record, a project record, and two country shapes, one of which adds a code. Models itself has
 * only an empty constructor.
 */
using MailBee;
using System;

namespace KeyWordRanker
{
    class Models
    {
        public Models()
        { 
        }


    }

    public class YoutubeKeywordRecord                          
    {
        public int Id { get; set; }
        public string Keyword { get; set; }
        public int volume { get; set; }
        public string relatedScore { get; set; }
        /// <summary>
        /// Competetion and overall are Decimal, which stores base-10 fractions exactly.
        /// </summary>
        public Decimal Competetion { get; set; }
        public Decimal overall { get; set; }
        public string parentKeyword { get; set; }
        /// <summary>
        /// DateRecorded is a plain string, so these types enforce no date format or parsing.
        /// </summary>
        public string DateRecorded { get; set; }
        public string countrycode { get; set; }
        public string parentemail { get; set; }
    }


    public class ProjectRecord                          
    {
        public int Id { get; set; }
        public int CategoryId { get; set; }
        public string ProjectName { get; set; }
        public string DateRecorded { get; set; }
    }


    public class country                          
    {
        public int Id { get; set; }
        public string countryName { get; set; }
    }


    public class countryRecord                          
    {
        public int Id { get; set; }
        public string countryName { get; set; }
        public string countryCode { get; set; }
    }



}
