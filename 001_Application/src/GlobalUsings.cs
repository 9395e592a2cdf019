global using System.ComponentModel.DataAnnotations;
global using MediatR;
global using JsonConverterAttribute = Newtonsoft.Json.JsonConverterAttribute;
global using Application.Resources.Panel;
