/*
 * Reads and adds contacts through calls on the gateway context from the base repository, each
 * wrapped in the Async helper so callers receive a Task. GetAllAsync maps the raw rows into
 * integer-keyed string pairs with AutoMapper. AddAsync forwards every contact field, plus the
 * acting user's id, to SaveContact and returns its integer result.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts;
using RENBEBEX.DAL.Gateway.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Contacts;

[RegisterInService]
public class ContactRepository : BaseRepository, IContactRepository
{
    private readonly IMapper _mapper;
    public ContactRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
    {
        return Async(() =>
        {
            var objs = Context.GetContacts();
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(objs);
        });
    }

    public Task<int> AddAsync(Contact contact, UpdateUserId updateUserId)
    {
        return Async(() =>
        {
            // The reset happens on the caller's own object, so after the call it reads 0 whatever
            // id it had before. The value passed back is SaveContact's result, not this field.
            contact.Id = 0; // Must be new
            return Context.SaveContact(
                       contact.Id,
                       contact.Name,
                       contact.Street,
                       contact.Town, 
                       contact.County, 
                       contact.Country, 
                       contact.PostCode, 
                       contact.Emails,
                       contact.Phone, 
                       contact.Mobile, 
                       contact.Comments, 
                       updateUserId);
        });
    }
}
