/*
 * Maps a contact-user result to a pair of its user id and name.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.Contacts;

using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.DAL.Results.Contacts;

public class ContactProfile : BaseAlriViobaseProfile
{
   public ContactProfile()
   {
      // ConstructUsing is used because the pair's Key and Value are read-only and can only be set
      // through its constructor.
      CreateMap<ContactUserResult, KeyValuePair<int, string>>()
         .ConstructUsing(s => new KeyValuePair<int, string>(s.lUserId, s.sName));
   }
}
