// Namespaces the newer list files (file-scoped namespace, no using lines) take for granted.
global using SelvoFen.Attributes;
global using SelvoFen.Entities;
global using ResourceKeys = SelvoFen.Strings.Enums.ResourceKeys;
