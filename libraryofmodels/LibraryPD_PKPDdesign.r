# Library of PD models for a PK/PD design: each model takes formA, the expression of the PK
# model, and returns list(<effect, with formA in place of the concentration>, tf).

#$Model definition
#$ E0, Emax, C50
#$
pkpd_emax<-function(formA)
{
  if (is.expression(formA)) formA<-formA[[1]]
  form<-substitute(E0+Emax*(C)/(C50+(C)),list(C=formA))
  return(list(form,Inf))
}

#$Model definition
#$ E0, Imax, C50
#$
pkpd_imax<-function(formA)
{
  if (is.expression(formA)) formA<-formA[[1]]
  form<-substitute(E0*(1-Imax*(C)/(C50+(C))),list(C=formA))
  return(list(form,Inf))
}
